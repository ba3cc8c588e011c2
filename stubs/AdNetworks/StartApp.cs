// Stand-in for the StartApp controller (ad service): a load fills at once, a show is written to standard output.
using System;
using UnityEngine;

public class AdsStartappAdController : MonoBehaviour
{
    public static AdsStartappAdController instance;
    public bool is_interstAvailable;
    public bool is_videoAvailble;

    void Awake()
    {
        instance = this;
    }

    public void request_interstad() => is_interstAvailable = true;

    public void show_interestitialad()
    {
        is_interstAvailable = false;
        Console.WriteLine("StartApp interstitial shown");
    }

    public void request_rewardvideoad() => is_videoAvailble = true;

    public void show_rewardad()
    {
        is_videoAvailble = false;
        Console.WriteLine("StartApp rewarded video shown");
        AdsMainManagerController.instance.give_Reward();
    }
}
