// Stand-in for the Chartboost controller (ad service): a load fills at once, a show is written to standard output.
using System;
using UnityEngine;

public class AdsChartboostController : MonoBehaviour
{
    public static AdsChartboostController instance;
    bool interstitial;
    bool rewardedVideo;

    void Awake()
    {
        instance = this;
    }

    public bool is_Chartboost_interestAvailable() => interstitial;

    public void casheinstertital() => interstitial = true;

    public void showinstertitial()
    {
        interstitial = false;
        Console.WriteLine("Chartboost interstitial shown");
    }

    public bool is_Chartboost_VideoAvailable() => rewardedVideo;

    public void cacherewardedvideo() => rewardedVideo = true;

    public void showrewardedvideo()
    {
        rewardedVideo = false;
        Console.WriteLine("Chartboost rewarded video shown");
        AdsMainManagerController.instance.give_Reward();
    }
}
