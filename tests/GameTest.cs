using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SelteMex;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game and the engine stand-in keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the game does: a fresh engine, the shipped ad settings, and the example's
/// Ads object. What the game and the stand-ins write is captured.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly List<ADNetwork> shippedLists = MelrovikAds.ni.idnetowrk.adnetwork;
    static readonly bool[] shippedModes = { MelrovikAds.Ad_RoundRobin, MelrovikAds.BannerAd_RoundRobin, MelrovikAds.VideoAd_RoundRobin, MelrovikAds.AD_DisableStartApp };
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        UnityHost.Reset();
        MelrovikAds.ni.idnetowrk.adnetwork = shippedLists;
        MelrovikAds.Ad_RoundRobin = shippedModes[0];
        MelrovikAds.BannerAd_RoundRobin = shippedModes[1];
        MelrovikAds.VideoAd_RoundRobin = shippedModes[2];
        MelrovikAds.AD_DisableStartApp = shippedModes[3];
        Elnovexlocal.Ads_purchase = false;
        GlobalScripts.CurrLevelIndex = 0;
        ParkingManager.car = 0;
        Console.SetOut(output);
        GameScenes.Start();
        UnityHost.Run(UnityHost.FrameTime);
    }

    public void Dispose() => Console.SetOut(console);

    protected static AdsMainManagerController Ads => AdsMainManagerController.instance;
    protected static GameManager1 Manager => GameManager1.instance;
    protected static GameDialogsFM01 Dialogs => GameDialogsFM01.instance;
    protected static List<GameObject> Cars => CarManager.CarManagerInstance.DynamicCarsList;
    protected static SmoothFollow Follow => Camera.main.GetComponent<SmoothFollow>();

    /// <summary>Loads GamePlay and runs a second of frames: the level waits, frozen, behind Play.</summary>
    protected void LoadLevel()
    {
        SceneManager.LoadScene("GamePlay");
        UnityHost.Run(1f);
        Take();
    }

    /// <summary>What was written since the last call.</summary>
    protected string Take()
    {
        string written = output.ToString();
        output.GetStringBuilder().Clear();
        return written;
    }

    protected static int Count(string text, string line) => text.Split('\n').Count(l => l.TrimEnd() == line);

    /// <summary>Replaces the placement list mp_id with the given names, in order.</summary>
    protected static void SetList(int mp_id, params string[] names)
    {
        List<ADNetwork> lists = shippedLists.Where(a => a.mp_id != mp_id).ToList();
        lists.AddRange(names.Select((name, i) => new ADNetwork { mp_id = mp_id, netowrk_adorder = i, network_adname = name }));
        MelrovikAds.ni.idnetowrk.adnetwork = lists;
    }
}
