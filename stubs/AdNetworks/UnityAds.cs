// Stand-in for the Unity Ads controllers (ad service): its ads cache themselves, a show is written to standard output.
using System;
using UnityEngine;

public class AdsUnityAdsController : MonoBehaviour
{
    public static AdsUnityAdsController instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>Unity Ads caches its interstitial itself: ready from the start and again after each show.</summary>
    public bool is_unityadready() => true;

    public bool is_unityrewardvideo_Available() => true;

    public void show_interestAd() => Console.WriteLine("Unity Ads interstitial shown");

    public void ShowRewardedAd()
    {
        Console.WriteLine("Unity Ads rewarded video shown");
        AdsMainManagerController.instance.give_Reward();
    }
}

public class UnityBanner : MonoBehaviour
{
    public static UnityBanner BannerAds_ins;

    void Awake()
    {
        BannerAds_ins = this;
    }

    public void LoadBanner() => AdsMainManagerController.instance.is_unitybanner = true;

    public void ShowUnityBanner() => Console.WriteLine("Unity Ads banner shown");
}
