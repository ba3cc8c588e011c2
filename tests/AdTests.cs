/*
 * Drives the game's ad calls through the Ads instance, AdCalling and the static MelrovikAds
 * settings, and checks what they write to the console: which network line appears, which Flurry
 * event is logged and which flags change. GameTest restores the shipped lists and modes before
 * each test. SetList swaps in one placement list, and Take returns and clears the captured output,
 * so each assertion sees only what was written since the last Take.
 */
using System;
using SelteMex;
using Xunit;

/// <summary>The ad manager's jobs and rules, through the example's Ads object and the shipped settings, and the native dialog.</summary>
public class AdTests : GameTest
{
    [Theory]
    [InlineData("gp", "AdMob interstitial shown", "ADShow Admob")]
    [InlineData("selection", "Unity Ads interstitial shown", "ADShow UnityAD")]
    [InlineData("levels", "Chartboost interstitial shown", "ADShow Chartboost")]
    public void EachPlacementShowsTheFirstReadyNetworkOfItsListUnlessAdsWereBought(string placement, string shown, string flurry)
    {
        AdCalling.showAd(placement);
        string written = Take();
        Assert.Equal(1, Count(written, shown));
        Assert.Contains("Flurry event: " + flurry, written);

        // With Ads_purchase set, the same call must write nothing at all, not even the Flurry
        // event.
        Elnovexlocal.Ads_purchase = true;
        AdCalling.showAd(placement);
        Assert.Equal("", Take());
    }

    [Fact]
    public void BannerShowsOnceLoadedBlocksAnotherWhileShownAndShowsAgainAfterHiding()
    {
        // The first load only logs the NotATALL Banner event, and the AdMob banner appears on the
        // second call.
        Ads.Load_Banner_Ad();
        Assert.Contains("Flurry event: NotATALL Banner", Take());
        Ads.Load_Banner_Ad();
        Assert.Contains("AdMob banner shown", Take());
        Ads.Load_Banner_Ad();
        Assert.Equal("", Take());

        Ads.hide_Banner();
        Ads.Load_Banner_Ad();
        Assert.Contains("AdMob banner shown", Take());
    }

    [Fact]
    public void PurchaseBlocksBannerLoadAndHide()
    {
        Ads.Load_Banner_Ad();
        Ads.Load_Banner_Ad();
        Elnovexlocal.Ads_purchase = true;
        Ads.hide_Banner();
        // Once bought, hide_Banner leaves the banner flag set, so hiding is blocked as well as
        // loading.
        Assert.True(AdsManagerMainMenu.instance.is_admobban_show);
        Take();
        Ads.Load_Banner_Ad();
        Assert.Equal("", Take());
    }

    [Fact]
    public void BannerRoundRobinMovesOnThroughEveryNetworkAndNeverSticks()
    {
        MelrovikAds.BannerAd_RoundRobin = true;
        Ads.Load_Banner_Ad();
        // With BannerAd_RoundRobin on, one load sets all three network flags yet still logs the
        // miss, and the next load moves to Unity Ads rather than AdMob.
        Assert.True(Ads.is_admobbaner && Ads.is_unitybanner && Ads.is_facebookbaner);
        Assert.Contains("Flurry event: NotATALL Banner", Take());
        Ads.Load_Banner_Ad();
        Assert.Contains("Unity Ads banner shown", Take());
    }

    [Fact]
    public void RewardedVideoShowsAndItsCompletionReachesTheHandler()
    {
        int rewards = 0;
        EventHandler handler = (sender, args) => rewards++;
        // videocomplete is a static event that GameTest does not clear, so the test relies on
        // removeall_rewardevent below to drop the handler.
        AdsMainManagerController.videocomplete += handler;
        Ads.loadReward_VideoAd();
        Assert.Contains("Unity Ads rewarded video shown", Take());
        Assert.Equal(1, rewards);

        Ads.removeall_rewardevent();
        Ads.give_Reward();
        Assert.Equal(1, rewards);
    }

    [Fact]
    public void RewardedPriorityListIsWalkedOnceThenStartAppIsAsked()
    {
        // List 4 holds only admob, which shows nothing here, so the walk ends with the StartApp
        // event and sets its video flag.
        SetList(4, "admob");
        Ads.loadReward_VideoAd();
        string written = Take();
        Assert.DoesNotContain("rewarded video shown", written);
        Assert.Contains("Flurry event: RewardVideo StartApp", written);
        Assert.True(AdsStartappAdController.instance.is_videoAvailble);
    }

    [Fact]
    public void CrossButtonEventReachesItsHandler()
    {
        int raised = 0;
        EventHandler handler = (sender, args) => raised++;
        AdsMainManagerController.crossbtn += handler;
        Ads.raise_fullinster_crossbtn_Event();
        // Unsubscribed because the static event outlives the test.
        AdsMainManagerController.crossbtn -= handler;
        Assert.Equal(1, raised);
    }

    [Fact]
    public void NativePriorityIsTheFirstMatchOfOrderZeroAndAGapEndsTheWalk()
    {
        Assert.Equal("admob", Ads.Get_Native_Priority());
        // applovin also has order 0 but comes after fb in the list, so the first match wins.
        SetList(5, "fb", "admob");
        MelrovikAds.ni.idnetowrk.adnetwork.Add(new ADNetwork { mp_id = 5, netowrk_adorder = 0, network_adname = "applovin" });
        Assert.Equal("fb", Ads.Get_Native_Priority());
        SetList(5);
        // List 5 now has only an order 1 entry, and with no order 0 the walk stops at
        // no_namefound.
        MelrovikAds.ni.idnetowrk.adnetwork.Add(new ADNetwork { mp_id = 5, netowrk_adorder = 1, network_adname = "fb" });
        Assert.Equal("no_namefound", Ads.Get_Native_Priority());
    }

    [Fact]
    public void PriorityWalkMissesUnknownNamesAndShowsOnALaterPass()
    {
        SetList(1, "mopub", "admob");
        AdCalling.showAd("gp");
        string written = Take();
        // mopub matches nothing, and the Admob line appears twice before the show, so the walk
        // goes round again instead of falling to the house ad.
        Assert.Equal(2, Count(written, "Admob Func Called . . . . ."));
        Assert.Contains("AdMob interstitial shown", written);
        Assert.DoesNotContain("ADShow Not AT ALL", written);
    }

    [Theory]
    [InlineData("mopub")]
    [InlineData(null)]
    public void PriorityWalkWithNothingToShowFallsBackToTheHouseAd(string name)
    {
        // A null row becomes an empty params array, so list 1 is empty, while the mopub row holds
        // one name that matches no network.
        SetList(1, name == null ? new string[0] : new[] { name });
        AdCalling.showAd("gp");
        string written = Take();
        Assert.Contains("ADShow Not AT ALL", written);
        Assert.Contains("StartApp interstitial shown", written);
    }

    [Theory]
    [InlineData("gp", new[] { "Unity Ads", "Facebook", "Unity Ads" })]
    [InlineData("levels", new[] { "Unity Ads", "Facebook", "Unity Ads" })]
    public void RoundRobinStartsAtTheSlotThatTheCountSelects(string placement, string[] shown)
    {
        // Take after each call isolates that call's network, and both placements give Unity Ads,
        // Facebook, Unity Ads.
        MelrovikAds.Ad_RoundRobin = true;
        foreach (string network in shown)
        {
            AdCalling.showAd(placement);
            Assert.Contains(network + " interstitial shown", Take());
        }
    }

    [Fact]
    public void HouseAdFallbackReturnsWhenStartAppIsDisabledAndKeepsItsMissBudget()
    {
        // With StartApp disabled, the fallback's Flurry lines per call run 1, 2, 1, 2, so a count
        // carries from one call to the next, and the StartApp interstitial flag stays false.
        MelrovikAds.AD_DisableStartApp = true;
        int[] logged = new int[4];
        for (int i = 0; i < logged.Length; i++)
        {
            Ads.Load_BuitinInstertitial_real();
            logged[i] = Count(Take(), "Flurry event: ADShow Not AT ALL");
        }
        Assert.Equal(new[] { 1, 2, 1, 2 }, logged);
        Assert.False(AdsStartappAdController.instance.is_interstAvailable);
    }

    [Fact]
    public void NativeDialogShowsItsTextsAndUrl()
    {
        // The title, message and both buttons go on one line, and the URL set before init goes on
        // another.
        NativeDialog dialog = new NativeDialog("Rate us", "Enjoying the game?");
        dialog.SetUrlString("market://details?id=x");
        dialog.init();
        string written = Take();
        Assert.Contains("Dialog: Rate us | Enjoying the game? [Ok] [Cancel]", written);
        Assert.Contains("Dialog URL: market://details?id=x", written);
    }
}
