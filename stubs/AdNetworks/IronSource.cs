// Stand-in for the ironSource SDK (ad service): IronSource.Agent, whose rewarded video caches itself; a show is written to standard output.
using System;
using UnityEngine;

public class IronSource : MonoBehaviour
{
    static IronSource agent;
    bool interstitial;

    /// <summary>The SDK's agent, on an object of its own that is kept across scene loads.</summary>
    public static IronSource Agent
    {
        get
        {
            if (!agent)
            {
                GameObject go = new GameObject("IronSourceEvents");
                agent = go.AddComponent<IronSource>();
                DontDestroyOnLoad(go);
            }
            return agent;
        }
    }

    public bool isInterstitialReady() => interstitial;

    public void loadInterstitial() => interstitial = true;

    public void showInterstitial()
    {
        interstitial = false;
        Console.WriteLine("ironSource interstitial shown");
    }

    /// <summary>Ready from the start and again after each show.</summary>
    public bool isRewardedVideoAvailable() => true;

    public void showRewardedVideo()
    {
        Console.WriteLine("ironSource rewarded video shown");
        AdsMainManagerController.instance.give_Reward();
    }
}
