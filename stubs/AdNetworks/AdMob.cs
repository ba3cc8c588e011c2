// Stand-in for the AdMob controller (ad service): a load fills at once, a show is written to standard output.
using System;
using UnityEngine;

public class AdsManagerMainMenu : MonoBehaviour
{
    public static AdsManagerMainMenu instance;
    /// <summary>The big banner's view: null while no big banner shows, and nothing in the game shows one.</summary>
    public static object big_bannerView;
    public bool check_interestitialAdmob;
    public bool check_VideoAdmob;
    public bool is_admobban_show;

    void Awake()
    {
        instance = this;
    }

    public void request_interestitial() => check_interestitialAdmob = true;

    public void show_interestitial()
    {
        check_interestitialAdmob = false;
        Console.WriteLine("AdMob interstitial shown");
    }

    public void request_rewardvideo() => check_VideoAdmob = true;

    public void showrewardvideo()
    {
        check_VideoAdmob = false;
        Console.WriteLine("AdMob rewarded video shown");
        AdsMainManagerController.instance.give_Reward();
    }

    public void request_normal_banner() => AdsMainManagerController.instance.is_admobbaner = true;

    public void request_smart_banner() => AdsMainManagerController.instance.is_admobbaner = true;

    public void show_normal_banner()
    {
        is_admobban_show = true;
        Console.WriteLine("AdMob banner shown");
    }

    public void hide_normal_banner() => is_admobban_show = false;

    public void hidebanner() => is_admobban_show = false;

    public void hide_Big_banner() => big_bannerView = null;
}
