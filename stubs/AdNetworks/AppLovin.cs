// Stand-in for the AppLovin SDK and its controller (ad service): a load fills at once, a show is written to standard output.
using System;
using UnityEngine;

public class ApplovinMainMenu : MonoBehaviour
{
    public static ApplovinMainMenu ApplovinMainMenu_ins;
    public bool bannershow;
    internal bool interstitial;
    internal bool incentInterstitial;

    void Awake()
    {
        ApplovinMainMenu_ins = this;
    }

    /// <summary>Nothing loads the AppLovin banner, so the manager never finds one ready.</summary>
    public void ShowBanner()
    {
        bannershow = true;
        Console.WriteLine("AppLovin banner shown");
    }

    public void hideBanner() => bannershow = false;

    public void ShowInterstitial()
    {
        interstitial = false;
        Console.WriteLine("AppLovin interstitial shown");
    }

    public void LoadRewardedInterstitial() => incentInterstitial = true;

    public void ShowRewardedInterstitial()
    {
        incentInterstitial = false;
        Console.WriteLine("AppLovin rewarded video shown");
        AdsMainManagerController.instance.give_Reward();
    }
}

public static class AppLovin
{
    public static bool HasPreloadedInterstitial() => ApplovinMainMenu.ApplovinMainMenu_ins.interstitial;

    public static void PreloadInterstitial() => ApplovinMainMenu.ApplovinMainMenu_ins.interstitial = true;

    public static bool IsIncentInterstitialReady() => ApplovinMainMenu.ApplovinMainMenu_ins.incentInterstitial;
}
