// Stand-in for the Facebook Audience Network controllers (ad service): a load fills at once, a show is written to standard output.
using System;
using UnityEngine;

public class AdsFBInterstitialController : MonoBehaviour
{
    public static AdsFBInterstitialController instance;
    public bool isLoaded;

    void Awake()
    {
        instance = this;
    }

    public void LoadInterstitial() => isLoaded = true;

    public void ShowInterstitial()
    {
        isLoaded = false;
        Console.WriteLine("Facebook interstitial shown");
    }
}

public class AdsFB_RewardVideoController : MonoBehaviour
{
    public static AdsFB_RewardVideoController instance;
    public bool isLoaded;

    void Awake()
    {
        instance = this;
    }

    public void LoadRewardedVideo() => isLoaded = true;

    public void ShowRewardedVideo()
    {
        isLoaded = false;
        Console.WriteLine("Facebook rewarded video shown");
        AdsMainManagerController.instance.give_Reward();
    }
}

public class AdsFB_BannerController : MonoBehaviour
{
    public static AdsFB_BannerController instance;
    public bool is_fb_bannershow;

    void Awake()
    {
        instance = this;
    }

    public void loadbanner() => AdsMainManagerController.instance.is_facebookbaner = true;

    public void showBanner()
    {
        is_fb_bannershow = true;
        Console.WriteLine("Facebook banner shown");
    }

    /// <summary>Leaves the banner neither shown nor loaded.</summary>
    public void DestroyBanner()
    {
        is_fb_bannershow = false;
        AdsMainManagerController.instance.is_facebookbaner = false;
    }
}
