/*
 * Chooses which ad network shows a banner, interstitial or rewarded video, and falls back to
 * built-in ads when none is ready. Each public entry point either walks a priority list read
 * through get_adnetworkname, or, when the matching MelrovikAds round-robin flag is set, steps
 * through a fixed set of networks using counters kept in this component's fields. Per-network
 * helpers check readiness, log an event to Facebook (once its SDK is initialized) and to Flurry,
 * show the ad and return true; otherwise most of them request a load and return false, so the
 * caller tries the next network. Interstitial runs that fail end in Load_BuitinInstertitial_real,
 * which rotates through StartApp and two additive scenes. A completed rewarded video raises the
 * static videocomplete event and then requests the next video.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using System;
using UnityEngine.UI;
using Analytics;
using SelteMex;
using Facebook.Unity;

/// <summary>
/// The static instance field is how callers reach this component. Awake marks it DontDestroyOnLoad,
/// so the counters below last for the object's lifetime and rotation state survives scene changes.
/// </summary>
public class AdsMainManagerController : MonoBehaviour
{
    /// <summary>
    /// Assigned on every Awake, so if a second copy of this component wakes, the reference moves to
    /// the newer one.
    /// </summary>
    public static AdsMainManagerController instance;
    public static string priorityNative = string.Empty;
    /// <summary>
    /// Number of slots in the interstitial rotation. count_Network % 6 picks slot 0 through 5 in
    /// each of the three interstitial entry points.
    /// </summary>
    private        int total_AdNetwork             = 6;
    /// <summary>
    /// Consecutive interstitial misses allowed, counted across slots and methods, before falling
    /// back to built-in ads. Any success resets max_attempt to 0.
    /// </summary>
    private        int total_attempt               = 12;
    /// <summary>
    /// Rotation position that only grows. All three interstitial methods share it, so calling one
    /// moves the starting slot for the others. For example, if it is 7, the next call starts at
    /// slot 1.
    /// </summary>
    private        int count_Network;
    /// <summary>
    /// Interstitial misses since the last success or fallback. It also bounds the recursion at the
    /// end of each round-robin branch, because every pass through the slots adds to it.
    /// </summary>
    private        int max_attempt;
    /// <summary>
    /// Stage of the built-in fallback: 0 is StartApp, 1 is the GIF scene, 2 is the full-screen
    /// image scene, and 3 or above wraps around. The value persists between calls, so each call
    /// resumes at the stage after the one the last call tried.
    /// </summary>
    private        int lastattempt;
    /// <summary>
    /// Built-in stages tried since the last built-in show. When it equals lasttotalattempt, the
    /// fallback stops for this call and the count resets to 0.
    /// </summary>
    private        int countlastattempt;
    private        int ban_lastattempt;
    /// <summary>
    /// Position in the banner round-robin, read and advanced only by the round-robin branch of
    /// Load_Banner_Ad.
    /// </summary>
    private        int ban_attempt;
    /// <summary>
    /// Limit for countlastattempt. There are three stages per pass, so a value of 6 lets one call
    /// run at most two full passes before giving up.
    /// </summary>
    private        int lasttotalattempt = 6;
    public         bool Ads_Purchase { get; set; }
    public         bool is_banner { get; set; }
    /// <summary>
    /// The banner helpers and the round-robin banner branch read these per-network readiness flags.
    /// Start sets each of them to false, and this class never sets them true.
    /// </summary>
    public         bool is_admobbaner { get; set; }
    public         bool is_ApLovinbaner { get; set; }
    public         bool is_unitybanner { get; set; }
    public         bool is_facebookbaner { get; set; }
    public         bool is_mpbaner { get; set; }
    public         static int adcount = 1;
    private        bool do_ban_load = true;
    public         bool is_nativebanercheck { get; set; }
    /// <summary>
    /// Raised with null sender and null arguments by raise_fullinster_crossbtn_Event. Being static,
    /// its handlers are not tied to any one instance of the component.
    /// </summary>
    public  static event EventHandler crossbtn;
    /// <summary>
    /// Raised by give_Reward. Load_RewardedVideoAd and removeall_rewardevent remove every handler,
    /// so a subscriber added before either of those calls never hears the reward.
    /// </summary>
    public  static event EventHandler videocomplete;

    /// <summary>
    /// Unity runs Awake before Start on objects loaded with this one, so their Start methods can
    /// already use instance.
    /// </summary>
    void Awake()
    {
        instance = this;
        // Keeps the object, and with it every rotation counter, alive across scene loads,
        // including the additive ad scenes loaded by the built-in fallback.
        DontDestroyOnLoad(instance);
        Ads_Purchase = false;
    }

    /// <summary>
    /// Every banner flag begins false. Until other code sets one true, each banner helper takes its
    /// load-or-miss branch.
    /// </summary>
    void Start()
    {
        is_nativebanercheck = false;
        is_banner = false;
        is_admobbaner = false;
        is_ApLovinbaner = false;
        is_mpbaner = false;
        is_facebookbaner = false;
        is_unitybanner = false;
    }

    public void raise_fullinster_crossbtn_Event()
    {
        // With no subscribers the event is null and the call does nothing.
        if (crossbtn != null)
        {
            crossbtn(null, null);
        }
    }

    /// <summary>
    /// Maps a configured network name to its interstitial helper using exact, case-sensitive
    /// comparisons. Any other name returns false, which the priority loops treat the same as a
    /// network with no ad ready.
    /// </summary>
    bool show_ADnetworks(string adnetwork_Name)
    {
        if (adnetwork_Name == "admob")
        { 
            return show_netowrkAdmob();
        }
        else if (adnetwork_Name == "fb")
        {
            return show_netowrkFB();
        }
        else if (adnetwork_Name == "unityad")
        {
            return show_netowrkUnityAd();
        }
        else if (adnetwork_Name == "chartboost")
        {
            return show_netowrkChartboostAd();
        }
        else if (adnetwork_Name == "ironsource")
        {
            return show_netowrkIronSource();
        }
        else if (adnetwork_Name == "applovin")
        {
            return show_netowrkApplovin();
        }
        return false;
    }

    /// <summary>
    /// Same mapping for rewarded video. On false, the caller moves on to the next order in the
    /// list.
    /// </summary>
    bool show_VideoNetworks(string adnetwork_Name)
    {
        if (adnetwork_Name == "admob")
        {
            return show_netowrk_video_Admob();
        }
        else if (adnetwork_Name == "fb")
        {
            return show_netowrk_video_FB();
        }
        else if (adnetwork_Name == "unityad")
        {
            return show_netowrk_video_UnityAd();
        }
        else if (adnetwork_Name == "chartboost")
        {
            return show_netowrk_video_Chartboost();
        }
        else if (adnetwork_Name == "ironsource")
        {
            return show_netowrk_video_IronSource();
        }
        else if (adnetwork_Name == "applovin")
        {
            return show_netowrk_video_Applovin();
        }
        return false;
    }
    /// <summary>
    /// Only admob, fb and applovin have banner helpers here. A banner list that names unityad,
    /// chartboost or ironsource gets false for that entry and moves on.
    /// </summary>
    bool show_bannerNetworks(string adnetwork_Name)
    {
        if (adnetwork_Name == "admob")
        {
            UnityEngine.Debug.Log("show admob network");
            return show_netowrk_banner_Admob();
        }
        else if (adnetwork_Name == "fb")
        {
            return show_netowrk_banner_FB();
        }
        else if (adnetwork_Name == "applovin")
        {
            return show_netowrk_banner_ApLovin();
        }
        return false;
    }

    /// <summary>
    /// Pattern shared by the helpers below. If the network reports an ad ready, log the event to
    /// Facebook (only when FB is initialized) and to Flurry, show the ad and return true. Otherwise
    /// request a load so that a later call may find one ready, and return false.
    /// </summary>
    bool show_netowrkAdmob()
    {
        print("Admob Func Called . . . . .");
        // Readiness comes from the AdMob manager's check_interestitialAdmob flag. The request on a
        // miss does not wait, so this call returns false even if the load later succeeds.
        if (AdsManagerMainMenu.instance.check_interestitialAdmob)
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("ADShow Admob", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("ADShow Admob");
            AdsManagerMainMenu.instance.show_interestitial();
            return true;
        }
        else
        {
            AdsManagerMainMenu.instance.request_interestitial();
        }
        return false;
    }

    /// <summary>
    /// Rewarded AdMob follows the same check-show-or-request shape, reading the check_VideoAdmob
    /// flag.
    /// </summary>
    bool show_netowrk_video_Admob()
    {
        if (AdsManagerMainMenu.instance.check_VideoAdmob)
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("RewardVideo Admob", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Admob");
            AdsManagerMainMenu.instance.showrewardvideo();
            return true;
        }
        else
        {
            AdsManagerMainMenu.instance.request_rewardvideo();
        }
        return false;
    }
    
    /// <summary>
    /// Banner readiness is is_admobbaner, not a query to the AdMob manager, so this branch only
    /// shows once other code has set that flag.
    /// </summary>
    bool show_netowrk_banner_Admob()
    {
        print("admob banner called");
        if (is_admobbaner)
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("ADShow Banner Admob", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("ADShow Banner Admob");
            AdsManagerMainMenu.instance.show_normal_banner();
            return true;
        }
        else
        {
            AdsManagerMainMenu.instance.request_normal_banner();
        }
        return false;
    }

    /// <summary>
    /// Reached only from the round-robin branch of Load_Banner_Ad, because show_bannerNetworks has
    /// no Unity entry. A miss asks the Unity banner for a load.
    /// </summary>
    bool show_netowrk_banner_Unity()
    {
        print("unity banner");
        if (is_unitybanner)
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("ADShow Banner unity", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("ADShow Banner unity");
            UnityBanner.BannerAds_ins.ShowUnityBanner();
            return true;
        }
        else
        {
            UnityBanner.BannerAds_ins.LoadBanner();
        }
        return false;
    }

    /// <summary>
    /// On a miss this requests no banner load; it only returns false.
    /// </summary>
    bool show_netowrk_banner_ApLovin()
    {
        if (is_ApLovinbaner)
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("ADShow Banner Aplovin", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("ADShow Banner Aplovin");
            ApplovinMainMenu.ApplovinMainMenu_ins.ShowBanner();
            return true;
        }
        return false;
    }
    /// <summary>
    /// Readiness is read from the AppLovin plugin's preloaded-interstitial check, while the show
    /// goes through ApplovinMainMenu.
    /// </summary>
    bool show_netowrkApplovin()
    {
        print("applovin Func Called . . . . .");
        if (AppLovin.HasPreloadedInterstitial())
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("ADShow Aplovin", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("ADShow Aplovin");
            ApplovinMainMenu.ApplovinMainMenu_ins.ShowInterstitial();
            return true;
        }
        else
        {
            AppLovin.PreloadInterstitial();
        }
        return false;
    }

    /// <summary>
    /// The ready check uses the plugin's incentivized interstitial. A miss asks ApplovinMainMenu to
    /// load a rewarded one.
    /// </summary>
    bool show_netowrk_video_Applovin()
    {
        if (AppLovin.IsIncentInterstitialReady())
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("RewardVideo Applovin", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Applovin");
            ApplovinMainMenu.ApplovinMainMenu_ins.ShowRewardedInterstitial();
            return true;
        }
        else
        {
            ApplovinMainMenu.ApplovinMainMenu_ins.LoadRewardedInterstitial();
        }
        return false;
    }
    /// <summary>
    /// Queries IronSource.Agent directly. A miss calls loadInterstitial and returns false.
    /// </summary>
    bool show_netowrkIronSource()
    {
        print("show_netowrkIronSource");
        if (IronSource.Agent.isInterstitialReady())
        {
            print("IronSource sInterstitialReady");
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("ADShow ironsource", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("ADShow ironsource");
            IronSource.Agent.showInterstitial();
            return true;
        }
        else
        {
            print("IronSource loadInterstitial");
            IronSource.Agent.loadInterstitial();
        }
        return false;
    }
    /// <summary>
    /// A miss here only prints; no rewarded load is requested.
    /// </summary>
    bool show_netowrk_video_IronSource()
    {
        print("show_netowrk_video_IronSource");
        if (IronSource.Agent.isRewardedVideoAvailable())
        {
            print("isRewardedVideoAvailable");
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("RewardVideo ironsource", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo ironsource");
            IronSource.Agent.showRewardedVideo();
            return true;
        }
        else
        {
            print("NotAvailable");
        }
        return false;
    }
    /// <summary>
    /// Returns false unconditionally.
    /// </summary>
    bool show_netowrk_banner_Mopub()
    {
        return false;
    }

    /// <summary>
    /// Returns false unconditionally.
    /// </summary>
    bool show_netowrk_video_Mopub()
    {
        return false;
    }

    /// <summary>
    /// Readiness is the is_facebookbaner flag. A miss asks the Facebook banner controller to load a
    /// banner.
    /// </summary>
    bool show_netowrk_banner_FB()
    {
        print("fb banner called");
        if (is_facebookbaner)
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("ADShow Banner Facebook", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("ADShow Banner Facebook");
            AdsFB_BannerController.instance.showBanner();
            return true;
        }
        else
        {
            AdsFB_BannerController.instance.loadbanner();
        }
        return false;
    }

    /// <summary>
    /// Readiness is the Facebook interstitial controller's isLoaded flag. A miss calls
    /// LoadInterstitial.
    /// </summary>
    bool show_netowrkFB()
    {
        print("facebook Func Called . . . . .");
        if (AdsFBInterstitialController.instance.isLoaded)
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("ADShow Facebook", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("ADShow Facebook");
            AdsFBInterstitialController.instance.ShowInterstitial();
            return true;
        }
        else
        {
            AdsFBInterstitialController.instance.LoadInterstitial();
        }
        return false;
    }

    bool show_netowrk_video_FB()
    {
        if (AdsFB_RewardVideoController.instance.isLoaded)
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("RewardVideo Facebook", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Facebook");
            AdsFB_RewardVideoController.instance.ShowRewardedVideo();
            return true;
        }
        else
        {
            AdsFB_RewardVideoController.instance.LoadRewardedVideo();
        }
        return false;
    }

    /// <summary>
    /// A miss requests nothing; the method only returns false.
    /// </summary>
    bool show_netowrkUnityAd()
    {
        print("unity Func Called . . . . .");
        if (AdsUnityAdsController.instance.is_unityadready())
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("ADShow UnityAD", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("ADShow UnityAD");
            AdsUnityAdsController.instance.show_interestAd();
            return true;
        }
        return false;
    }

    /// <summary>
    /// A miss requests nothing; the method only returns false.
    /// </summary>
    bool show_netowrk_video_UnityAd()
    {
        if (AdsUnityAdsController.instance.is_unityrewardvideo_Available())
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("RewardVideo Unity", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Unity");
            AdsUnityAdsController.instance.ShowRewardedAd();
            return true;
        }
        return false;
    }

    /// <summary>
    /// A miss calls casheinstertital on the Chartboost controller so a later call may find an
    /// interstitial ready.
    /// </summary>
    bool show_netowrkChartboostAd()
    {
        if (AdsChartboostController.instance.is_Chartboost_interestAvailable())
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("ADShow Chartboost", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("ADShow Chartboost");
            AdsChartboostController.instance.showinstertitial();
            return true;
        }
        else
        {
            AdsChartboostController.instance.casheinstertital();
        }
        return false;
    }

    /// <summary>
    /// A miss calls cacherewardedvideo so a later call may find a video ready.
    /// </summary>
    bool show_netowrk_video_Chartboost()
    {
        if (AdsChartboostController.instance.is_Chartboost_VideoAvailable())
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("RewardVideo Chartboost", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Chartboost");
            AdsChartboostController.instance.showrewardedvideo();
            return true;
        }
        else
        {
            AdsChartboostController.instance.cacherewardedvideo();
        }
        return false;
    }
    

    /// <summary>
    /// Scans the configured network list reached through MelrovikAds from the start. The first
    /// entry whose mp_id and order both match wins, so a duplicate placed later is never returned.
    /// Placement ids used in this class are 0, 1 and 2 for the three interstitial entry points, 3
    /// for banners, 4 for rewarded video and 5 for native. Example: with entries (3,0,fb) and
    /// (3,1,admob), order 0 gives fb, order 1 gives admob and order 2 gives no_namefound.
    /// </summary>
    string get_adnetworkname(int mp_id, int order)
    {
        foreach (ADNetwork adnetowrk in MelrovikAds.ni.idnetowrk.adnetwork)
        {
            if (adnetowrk.mp_id == mp_id && adnetowrk.netowrk_adorder == order)
            {
                return adnetowrk.network_adname;
            }
        }
        // This sentinel string ends every priority loop. The loops compare against this exact
        // text, so a network named no_namefound would behave as an empty slot.
        return "no_namefound";
    }

    /// <summary>
    /// Returns the order-0 network name for placement 5, or no_namefound when none is configured.
    /// The first print always shows an empty name, because p_name is still empty at that point.
    /// </summary>
    public string Get_Native_Priority()
    {
        string p_name = string.Empty;
        print("**********************************" + p_name);
        p_name = get_adnetworkname(5, 0);
        print("**********************************" + p_name);
        return p_name;
    }
    public void Load_Banner_Ad()
    {
        // Banners are skipped entirely when the static purchase flag is set.
        if (Elnovexlocal.Ads_purchase == true)
        {
            return;
        }
        // Returns early if any of the AdMob, Facebook or AppLovin banners is already showing, so
        // repeated calls do not stack banners.
        if (ApplovinMainMenu.ApplovinMainMenu_ins.bannershow || AdsManagerMainMenu.instance.is_admobban_show || AdsFB_BannerController.instance.is_fb_bannershow)
        {
            return;
        }

        print("No Banner Showing Calling Banner");
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("First Banner", 1f);
        }
        // This event is logged on every call that gets past the two early returns, whichever mode
        // follows.
        MonoSingleton<Flurry>.Instance.LogEvent("First Banner");
        
        // Priority-list mode walks placement 3 from order 0 upward. Orders must be contiguous from
        // 0: the first missing order returns the sentinel and ends the loop, so an entry at order
        // 2 is never reached when order 1 is absent. Each failing helper may request a load on its
        // way past.
        if (MelrovikAds.BannerAd_RoundRobin == false)
        {
            int j = 0;
            string bannername = string.Empty;
            bannername = get_adnetworkname(3, j);

            while (bannername != "no_namefound")
            {
                if (show_bannerNetworks(bannername))
                {
                    return;
                }
                else
                {
                    j++;
                    bannername = get_adnetworkname(3, j);
                }
            }

            // Reached after every configured banner has failed, or at once when placement 3 has no
            // order-0 entry.
            Load_Buitin_Banner();
        }
       
        else
        {
			// Round-robin banner state in ban_attempt: the value 0 selects AdMob, 1 selects Unity
			// Ads, 2 selects Facebook and 3 selects AppLovin. The blocks are checked in sequence, so
			// raising the value inside one block lets the next block run in the same call.
			if (ban_attempt == 0)
			{
				// A shown AdMob banner leaves ban_attempt at 0, so the next call tries AdMob first
				// again. Unity at 1 and Facebook at 2 likewise return without changing the value.
				if (is_admobbaner)
				{
					ban_attempt = 0;
					if (FB.IsInitialized)
					{
						FB.LogAppEvent("ADShow Banner Admob", 1f);
					}
					MonoSingleton<Flurry>.Instance.LogEvent("ADShow Banner Admob");
					AdsManagerMainMenu.instance.show_normal_banner();
					return;
				}
				else
				{
					AdsManagerMainMenu.instance.request_normal_banner();
					// A miss asks for an AdMob banner, then advances so that the Unity block below
					// runs in this same call.
					ban_attempt++;
				}
			}
			if (ban_attempt == 1)
			{
				// show_netowrk_banner_Unity already logs and shows on success and requests a load
				// on a miss, so this block only needs to advance the state.
				if (show_netowrk_banner_Unity())
				{
					return;
				}
				ban_attempt++;
			}
			if (ban_attempt == 2)
			{
				if (is_facebookbaner)
				{
					if (FB.IsInitialized)
					{
						FB.LogAppEvent("ADShow Banner Facebook", 1f);
					}
					MonoSingleton<Flurry>.Instance.LogEvent("ADShow Banner Facebook");
					AdsFB_BannerController.instance.showBanner();
					return;
				}
				else
				{
					// The increment comes before the load request, but both always happen on a
					// miss. The call then falls into the AppLovin block.
					ban_attempt++;
					AdsFB_BannerController.instance.loadbanner();
				}
			}
			if (ban_attempt == 3)
			{
				// This resets to AdMob before the AppLovin check. After a miss, the increment
				// below moves on to 1, so the next call starts with Unity Ads.
				ban_attempt = 0;
				if (is_ApLovinbaner)
				{
					if (FB.IsInitialized)
					{
						FB.LogAppEvent("ADShow Banner applovin", 1f);
					}
					MonoSingleton<Flurry>.Instance.LogEvent("ADShow Banner applovin");
					ApplovinMainMenu.ApplovinMainMenu_ins.ShowBanner();
					return;
				}
				else
				{
					ban_attempt++;
					// Trace of a call from 0 where every network misses: AdMob, Unity and Facebook
					// each request loads and move the value from 0 to 3, then this block resets it
					// to 0, increments it to 1 and logs the built-in banner events.
					Load_Buitin_Banner();
				}
			}
        }
    }

    /// <summary>
    /// Only logs two events, and only when the built-in source is enabled. This method displays
    /// nothing.
    /// </summary>
    void Load_Buitin_Banner()
    {
        if (MelrovikAds.AD_DisableStartApp == true)
        {
            return;
        }
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("NotATALL Banner", 1f);
        }
        MonoSingleton<Flurry>.Instance.LogEvent("NotATALL Banner");
    }
    public void hide_Banner()
    {
        // With the static purchase flag set, no hide call is made.
        if (Elnovexlocal.Ads_purchase == true)
        {
            return;
        }

        // AdMob is hidden through both of its hide calls, and AppLovin's banner is hidden below,
        // without first checking whether either is showing.
        AdsManagerMainMenu.instance.hide_normal_banner();
        AdsManagerMainMenu.instance.hidebanner();
        // A Facebook banner that is both ready and showing is destroyed, and a new one is
        // requested at once, so one is already loading for the next Load_Banner_Ad.
        if(is_facebookbaner && AdsFB_BannerController.instance.is_fb_bannershow)
        {
            AdsFB_BannerController.instance.DestroyBanner();
            AdsFB_BannerController.instance.loadbanner();
        }
        ApplovinMainMenu.ApplovinMainMenu_ins.hideBanner();
    }

    /// <summary>
    /// Interstitial entry point for placement 0. Unlike Load_Banner_Ad and hide_Banner, it reads no
    /// purchase flag.
    /// </summary>
    public void Load_Instertitial_Selection_Ad()
    {
        /* PLAY AD */
        if (MelrovikAds.Ad_RoundRobin == false)
        {
            // Priority mode makes up to three passes over placement 0. loopend counts how many
            // times the list ran out: after the first and second runs it restarts at order 0, and
            // on the third the sentinel is kept and the loop exits. With two configured networks
            // that is six tries, and each failing network requests its load.
            int x = 0;
            int loopend = 0;
            string adname = string.Empty;
            adname = get_adnetworkname(0, x);
            while (adname != "no_namefound")
            {
                if (show_ADnetworks(adname))
                {
                    // No Need to Load Anything
                    return;
                }

                else
                {
                    x++;
                    adname = get_adnetworkname(0, x);
                    if (adname == "no_namefound")
                    {
                        loopend++;
                        if (loopend != 3)
                        {
                            x = 0;
                           adname = get_adnetworkname(0, x);
                        }
                    }
                }
            }
            // Reached after three full passes fail, or at once when placement 0 has no order-0
            // entry.
            Load_BuitinInstertitial_real();
        }
        else
        {
          
            // Round-robin mode uses slot 0 for Facebook, 1 for Unity Ads, 2 for AdMob, 3 for
            // Chartboost, 4 for IronSource and 5 for AppLovin. Each block increments count_Network
            // before testing readiness, so a miss makes the next block's test true and the call
            // falls through the remaining slots in order.
            if (count_Network % total_AdNetwork == 0)
            {
                // Incremented before the ready check, so even when this slot shows an ad, the next
                // call starts at the following slot.
                count_Network++;
                if (AdsFBInterstitialController.instance.isLoaded)
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ADShow Facebook", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ADShow Facebook");
                    AdsFBInterstitialController.instance.ShowInterstitial();
                    // A show resets the shared miss count, giving the next run the full 12
                    // attempts.
                    max_attempt = 0;

                    return;
                }
                else
                {
                    AdsFBInterstitialController.instance.LoadInterstitial();
                    // Every miss in any slot, from any of the three interstitial methods, adds to
                    // the shared max_attempt. When it reaches 12, it resets and the built-in
                    // fallback runs instead of trying further slots.
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 1)
            {
                count_Network++;
                // Unity Ads is only checked here. Unlike the other slots, a miss requests no load.
                if (AdsUnityAdsController.instance.is_unityadready())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ADShow UnityAD", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ADShow UnityAD");
                    AdsUnityAdsController.instance.show_interestAd();
                    max_attempt = 0;
                    return;
                }
                else
                {
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 2)
            {
                count_Network++;
                // In this rotation AdMob sits in slot 2, and a miss calls request_interestitial
                // before counting the attempt.
                if (AdsManagerMainMenu.instance.check_interestitialAdmob)
                {
                    max_attempt = 0;
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ADShow Admob", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ADShow Admob");
                    AdsManagerMainMenu.instance.show_interestitial();
                    return;
                }
                else
                {
                    AdsManagerMainMenu.instance.request_interestitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 3)
            {
                count_Network++;
                if (AdsChartboostController.instance.is_Chartboost_interestAvailable())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("Chartboost Ad show", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("Chartboost Ad show");
                    AdsChartboostController.instance.showinstertitial();
                    max_attempt = 0;

                    return;
                }
                else
                {
                    AdsChartboostController.instance.casheinstertital();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 4)
            {
                count_Network++;
                if (IronSource.Agent.isInterstitialReady())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ironSource Ad show", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ironSource Ad show");
                    IronSource.Agent.showInterstitial();
                    max_attempt = 0;
                    return;
                }
                else
                {
                    IronSource.Agent.loadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 5)
            {
                count_Network++;
                if (AppLovin.HasPreloadedInterstitial())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("aplovin Ad show", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("aplovin Ad show");
                    ApplovinMainMenu.ApplovinMainMenu_ins.ShowInterstitial();
                    max_attempt = 0;


                    return;
                }
                else
                {
                    AppLovin.PreloadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            // Every slot from the starting one through 5 missed, so the method calls itself and
            // continues from slot 0. The recursion ends because misses keep raising max_attempt.
            // Starting at slot 0 with max_attempt 0, the first call makes 6 misses, and the
            // recursive call reaches 12 at slot 5 and falls back. A success anywhere returns with
            // max_attempt at 0.
            Load_Instertitial_Selection_Ad();
        }
    }
    /// <summary>
    /// Same logic as Load_Instertitial_Selection_Ad, but for placement 1. It shares count_Network
    /// and max_attempt with the other two interstitial methods.
    /// </summary>
    public void Load_Instertitial_GP_Ad()
    {
        /* PLAY AD */
        if (MelrovikAds.Ad_RoundRobin == false)
        {
            // Up to three passes over placement 1, each restart beginning at order 0, before the
            // built-in fallback.
            int x = 0;
            int loopend = 0;
            string adname = string.Empty;
            adname = get_adnetworkname(1, x);
            while (adname != "no_namefound")
            {
                if (show_ADnetworks(adname))
                {
                    // No Need to Load Anything
                    return;
                }

                else
                {
                    x++;
                    adname = get_adnetworkname(1, x);
                    if (adname == "no_namefound")
                    {
                        loopend++;
                        if (loopend != 3)
                        {
                            x = 0;
                            adname = get_adnetworkname(1, x);
                        }
                    }
                }
            }
            Load_BuitinInstertitial_real();
        }
       else
        {
          
            if (count_Network % total_AdNetwork == 0)
            {
                count_Network++;
                if (AdsFBInterstitialController.instance.isLoaded)
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ADShow Facebook", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ADShow Facebook");
                    AdsFBInterstitialController.instance.ShowInterstitial();
                    max_attempt = 0;

                    return;
                }
                else
                {
                    AdsFBInterstitialController.instance.LoadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 1)
            {
                count_Network++;
                if (AdsUnityAdsController.instance.is_unityadready())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ADShow UnityAD", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ADShow UnityAD");
                    AdsUnityAdsController.instance.show_interestAd();
                    max_attempt = 0;
                    return;
                }
                else
                {
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 2)
            {
                count_Network++;
                if (AdsManagerMainMenu.instance.check_interestitialAdmob)
                {
                    max_attempt = 0;
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ADShow Admob", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ADShow Admob");
                    AdsManagerMainMenu.instance.show_interestitial();
                    return;
                }
                else
                {
                    AdsManagerMainMenu.instance.request_interestitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 3)
            {
                count_Network++;
                if (AdsChartboostController.instance.is_Chartboost_interestAvailable())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("Chartboost Ad show", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("Chartboost Ad show");
                    AdsChartboostController.instance.showinstertitial();
                    max_attempt = 0;


                    return;
                }
                else
                {

                    AdsChartboostController.instance.casheinstertital();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 4)
            {
                count_Network++;
                if (IronSource.Agent.isInterstitialReady())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ironSource Ad show", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ironSource Ad show");
                    IronSource.Agent.showInterstitial();
                    max_attempt = 0;
                    return;
                }
                else
                {
                    IronSource.Agent.loadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 5)
            {
                count_Network++;
                if (AppLovin.HasPreloadedInterstitial())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("aplovin Ad show", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("aplovin Ad show");
                    ApplovinMainMenu.ApplovinMainMenu_ins.ShowInterstitial();
                    max_attempt = 0;


                    return;
                }
                else
                {
                    AppLovin.PreloadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            // Recurses from slot 0. It ends either on a success or when max_attempt reaches 12.
            Load_Instertitial_GP_Ad();
        }
    }

    /// <summary>
    /// Placement 2 variant with a different rotation: slot 1 queries no network and only counts a
    /// miss, slot 2 is Unity Ads, and AdMob is not in the rotation at all.
    /// </summary>
    public void Load_Instertitial()
    {
        /* PLAY AD */
        if (MelrovikAds.Ad_RoundRobin == false)
        {
            int x = 0;
            int loopend = 0;
            string adname = string.Empty;
            // Priority mode here also allows up to three passes over the list, using placement 2.
            adname = get_adnetworkname(2, x);
            while (adname != "no_namefound")
            {
                if (show_ADnetworks(adname))
                {
                    // No Need to Load Anything
                    return;
                }

                else
                {
                    x++;
                    adname = get_adnetworkname(2, x);
                    if (adname == "no_namefound")
                    {
                        loopend++;
                        if (loopend != 3)
                        {
                            x = 0;
                            adname = get_adnetworkname(2, x);
                        }
                    }
                }
            }

            Load_BuitinInstertitial_real();
        }
        else
        {
          
            if (count_Network % total_AdNetwork == 0)
            {
                count_Network++;
                if (AdsFBInterstitialController.instance.isLoaded)
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ADShow Facebook", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ADShow Facebook");
                    AdsFBInterstitialController.instance.ShowInterstitial();
                    max_attempt = 0;

                    return;
                }
                else
                {
                    AdsFBInterstitialController.instance.LoadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 1)
            {
                count_Network++;
                // Counts a miss without querying a network, so this slot always uses one attempt
                // and never shows an ad.
                max_attempt++;
                if (max_attempt >= total_attempt)
                {
                    max_attempt = 0;
                    Load_BuitinInstertitial_real();
                    return;
                }
            }
            if (count_Network % total_AdNetwork == 2)
            {
                count_Network++;
                // Unity Ads in slot 2 follows the same no-load-on-miss shape as slot 1 of the
                // other two methods.
                if (AdsUnityAdsController.instance.is_unityadready())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ADShow UnityAD", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ADShow UnityAD");
                    AdsUnityAdsController.instance.show_interestAd();
                    max_attempt = 0;
                    return;
                }
                else
                {
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 3)
            {
                count_Network++;
                if (AdsChartboostController.instance.is_Chartboost_interestAvailable())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("Chartboost Ad show", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("Chartboost Ad show");
                    AdsChartboostController.instance.showinstertitial();
                    max_attempt = 0;
                    return;
                }
                else
                {
                    AdsChartboostController.instance.casheinstertital();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 4)
            {
                count_Network++;
                if (IronSource.Agent.isInterstitialReady())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("ironSource Ad show", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("ironSource Ad show");
                    IronSource.Agent.showInterstitial();
                    max_attempt = 0;
                    return;
                }
                else
                {
                    IronSource.Agent.loadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 5)
            {
                count_Network++;
                if (AppLovin.HasPreloadedInterstitial())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("aplovin Ad show", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("aplovin Ad show");
                    ApplovinMainMenu.ApplovinMainMenu_ins.ShowInterstitial();
                    max_attempt = 0;
                    return;
                }
                else
                {
                    AppLovin.PreloadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                    // On an AppLovin miss in this method, the attempt count advances a second time.
                    // A single miss here therefore uses two of the 12 attempts.
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real();
                        return;
                    }
                }
            }
            // Worked limit: starting from slot 0 with max_attempt 0, a pass where everything
            // misses uses 7 attempts. The recursive call then reaches 8 through 11 at slots 0 to 3
            // and 12 at slot 4, where it falls back.
            Load_Instertitial();
        }
    }

    
    /// <summary>
    /// Always returns false. The built-in fallback that actually shows something is
    /// Load_BuitinInstertitial_real.
    /// </summary>
    public bool Load_BuitinInstertitial()
    {
        return false;
    }

    /// <summary>
    /// Built-in fallback driven by lastattempt. Stage 0 shows a StartApp interstitial; stage 1
    /// loads additive scene 2 when both GIF lists are non-empty; stage 2 loads additive scene 3
    /// when the full-screen list is non-empty and its first image is available; and stage 3 or
    /// above wraps to 0. A failing stage advances and falls into the next block in the same call.
    /// </summary>
    public void Load_BuitinInstertitial_real()
    {
        Debug.Log("static fullscreen AD");
        // These events are logged on every entry, including each recursive one.
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("ADShow Not AT ALL", 1f);
        }
        MonoSingleton<Flurry>.Instance.LogEvent("ADShow Not AT ALL");
		if (lastattempt == 0)
		{
			// lastattempt advances before the check. Whatever the outcome, the next call starts at
			// the following stage, so after a StartApp show the next fallback tries the GIF scene
			// first.
			lastattempt++;
			countlastattempt++;
			if (MelrovikAds.AD_DisableStartApp == true)
			{
				// With StartApp disabled, the call ends here after moving lastattempt to 1 and
				// raising countlastattempt. The next call starts with the GIF stage.
				return;
			}
			if (AdsStartappAdController.instance.is_interstAvailable == true)
			{
				if (FB.IsInitialized)
				{
					FB.LogAppEvent("ADShow StartApp", 1f);
				}
				MonoSingleton<Flurry>.Instance.LogEvent("ADShow StartApp");
				AdsStartappAdController.instance.show_interestitialad();
				// A shown ad clears the stage count, so the next call gets two full passes again.
				countlastattempt = 0;
				return;
			}
			else
			{
				// A miss requests a StartApp interstitial for later, then continues to the GIF
				// stage unless the stage limit has just been reached.
				AdsStartappAdController.instance.request_interstad();
				if (countlastattempt == lasttotalattempt)
				{
					countlastattempt = 0;
					return;
				}
			}
		}
		if (lastattempt == 1)
		{
			lastattempt++;
			countlastattempt++;
			// Both the configured GIF list and the loaded GIF collection must be non-empty; if
			// either is empty, the scene is skipped.
			if (MelrovikAds.arlistgif.Count > 0 && MyGifHandler.instance.Gifs.allGifs.Count > 0)
			{
				if (FB.IsInitialized)
				{
					FB.LogAppEvent("ADShow Gif", 1f);
				}
				MonoSingleton<Flurry>.Instance.LogEvent("ADShow Gif");
				// Banners are hidden before the ad scene loads on top of the current one. This
				// method does not unload that scene.
				hide_Banner();
				// Loads build index 2 additively without waiting; the method returns right after
				// starting the load.
				SceneManager.LoadSceneAsync(2, LoadSceneMode.Additive);
				countlastattempt = 0;
				return;
			}
			else
			{
				if (countlastattempt == lasttotalattempt)
				{
					countlastattempt = 0;
					return;
				}
			}
		}
		if (lastattempt == 2)
		{
			lastattempt++;
			countlastattempt++;
			// Needs a non-empty full-screen list and the image saver's is_firstAvailable flag.
			if (MelrovikAds.arlistfullinster.Count > 0 && FuLLInster_ImageSaver.instance.is_firstAvailable)
			{
				if (FB.IsInitialized)
				{
					FB.LogAppEvent("ADShow fullscreen", 1f);
				}
				MonoSingleton<Flurry>.Instance.LogEvent("ADShow fullscreen");
				hide_Banner();
				// Loads build index 3 additively, again without waiting.
				SceneManager.LoadSceneAsync(3, LoadSceneMode.Additive);
				countlastattempt = 0;
				return;
			}
			else
			{
				if (countlastattempt == lasttotalattempt)
				{
					countlastattempt = 0;
					return;
				}
			}
		}

		// Wrap point. Worked example starting with lastattempt 0 and countlastattempt 0, with
		// nothing available: stages 0, 1 and 2 bring the count to 3, then this block sets
		// lastattempt to 0 and recurses. Stages 0, 1 and 2 bring the count to 6, which equals
		// lasttotalattempt, so the call ends with the count reset and lastattempt left at 3. The
		// next call then wraps here first.
		if (lastattempt >= 3)
		{
			lastattempt = 0;
			if (countlastattempt == lasttotalattempt)
			{
				countlastattempt = 0;
				return;
			}
			else
				Load_BuitinInstertitial_real();
		}
    }
    
    /// <summary>
    /// Fixed rewarded-video cascade: Facebook, Unity Ads, StartApp, AdMob, IronSource, then
    /// AppLovin. At most one ad is shown. Each network passed over is asked to load, except Unity
    /// Ads and IronSource.
    /// </summary>
    void Load_RewardedVideoAd()
    {
        // Every videocomplete handler is dropped first, so code that wants the reward must
        // subscribe after this call.
        removeall_rewardevent();
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("First RewardVideo Call", 1f);
        }
        MonoSingleton<Flurry>.Instance.LogEvent("First RewardVideo Call");
        if (AdsFB_RewardVideoController.instance.isLoaded == true)
        {
            if (FB.IsInitialized)
            {
                FB.LogAppEvent("RewardVideo Facebook", 1f);
            }
            MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Facebook");
            AdsFB_RewardVideoController.instance.ShowRewardedVideo();
        }
        else
        {
            // The Facebook load is requested before the cascade moves on to check Unity Ads.
            AdsFB_RewardVideoController.instance.LoadRewardedVideo();
            if (AdsUnityAdsController.instance.is_unityrewardvideo_Available() == true)
            {
                if (FB.IsInitialized)
                {
                    FB.LogAppEvent("RewardVideo Unity", 1f);
                }
                MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Unity");
                AdsUnityAdsController.instance.ShowRewardedAd();
            }
            else
            {
                if (AdsStartappAdController.instance.is_videoAvailble == true)
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("RewardVideo StartApp", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo StartApp");
                    AdsStartappAdController.instance.show_rewardad();
                }
                else
                {
                    AdsStartappAdController.instance.request_rewardvideoad();
                    // AdMob is reached only after StartApp has been asked to load a rewarded
                    // video.
                    if (AdsManagerMainMenu.instance.check_VideoAdmob == true)
                    {
                        if (FB.IsInitialized)
                        {
                            FB.LogAppEvent("RewardVideo Admob", 1f);
                        }
                        MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Admob");
                        AdsManagerMainMenu.instance.showrewardvideo();
                    }
                    else
                    {
                        AdsManagerMainMenu.instance.request_rewardvideo();
                        if (IronSource.Agent.isRewardedVideoAvailable() == true)
                        {
                            if (FB.IsInitialized)
                            {
                                FB.LogAppEvent("RewardVideo ironsource", 1f);
                            }
                            MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo ironsource");
                            IronSource.Agent.showRewardedVideo();
                        }
                        else
                        {
                            if (AppLovin.IsIncentInterstitialReady())
                            {
                                if (FB.IsInitialized)
                                {
                                    FB.LogAppEvent("RewardVideo Applovin", 1f);
                                }
                                MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Applovin");
                                ApplovinMainMenu.ApplovinMainMenu_ins.ShowRewardedInterstitial();
                            }
                            else
                            {
                                ApplovinMainMenu.ApplovinMainMenu_ins.LoadRewardedInterstitial();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Refills rewarded-video inventory after a reward without showing anything. The empty branches
    /// stop the chain at the first network that already has a video. Otherwise it requests loads
    /// from Facebook, AdMob and AppLovin only.
    /// </summary>
    void Request_RewardedVideoAd()
    {
        // Debug line showing each network's current rewarded-video ready state.
        Debug.Log("fb-" + AdsFB_RewardVideoController.instance.isLoaded + "Un-" + AdsUnityAdsController.instance.is_unityrewardvideo_Available() + "St-" + AdsStartappAdController.instance.is_videoAvailble + "Ad-" + AdsManagerMainMenu.instance.check_VideoAdmob + "Mp-irs" + IronSource.Agent.isRewardedVideoAvailable());
        if (AdsFB_RewardVideoController.instance.isLoaded == true)
        {
        } 
        else
        {
            AdsFB_RewardVideoController.instance.LoadRewardedVideo();
            if (AdsUnityAdsController.instance.is_unityrewardvideo_Available() == true)
            {
            } else
            {

                if (AdsManagerMainMenu.instance.check_VideoAdmob == true)
                {
                } else
                {
                    AdsManagerMainMenu.instance.request_rewardvideo();
                    if (IronSource.Agent.isRewardedVideoAvailable() == true)
                    {
                    } else
                    {
                        if (AppLovin.IsIncentInterstitialReady())
                        {
                        } else
                        {
                            ApplovinMainMenu.ApplovinMainMenu_ins.LoadRewardedInterstitial();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Public rewarded-video entry point. Unlike Load_RewardedVideoAd, it leaves videocomplete
    /// handlers in place.
    /// </summary>
    public void loadReward_VideoAd()
    {
       

        if (FB.IsInitialized)
        {
            FB.LogAppEvent("First RewardVideo Call", 1f);
        }
        MonoSingleton<Flurry>.Instance.LogEvent("First RewardVideo Call");

        // Priority mode makes a single pass over placement 4, unlike the three-pass interstitial
        // loops, then falls back to Load_BuiltinVideo. Orders must be contiguous from 0, as in the
        // banner loop.
        if (MelrovikAds.VideoAd_RoundRobin == false)
        {
            int j = 0;
            string videoname = string.Empty;
            videoname = get_adnetworkname(4, j);

            while (videoname != "no_namefound")
            {
                // show_VideoNetworks shows the ad and returns true only when that network reports
                // a video ready.
                if (show_VideoNetworks(videoname))
                {
                    return;
                }
                else
                {
                    j++;
                    videoname = get_adnetworkname(4, j);
                }
            }

            // Reached when every configured video network missed, or at once when placement 4 has
            // no order-0 entry.
            Load_BuiltinVideo();
        }
        else
        {
            // Round-robin mode keeps no rotation state: every call tries Facebook, Unity Ads,
            // AdMob, Chartboost, StartApp, IronSource and AppLovin in that fixed order and shows
            // the first one ready. Along the way it requests loads from the networks it passes
            // that have a load call.
            if (AdsFB_RewardVideoController.instance.isLoaded)
            {
                if (FB.IsInitialized)
                {
                    FB.LogAppEvent("RewardVideo Facebook", 1f);
                }
                MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Facebook");
                AdsFB_RewardVideoController.instance.ShowRewardedVideo();
            }
            else
            {
                AdsFB_RewardVideoController.instance.LoadRewardedVideo();
                if (AdsUnityAdsController.instance.is_unityrewardvideo_Available())
                {
                    if (FB.IsInitialized)
                    {
                        FB.LogAppEvent("RewardVideo Unity", 1f);
                    }
                    MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Unity");
                    AdsUnityAdsController.instance.ShowRewardedAd();
                }
                else
                {
                    if (AdsManagerMainMenu.instance.check_VideoAdmob)
                    {
                        if (FB.IsInitialized)
                        {
                            FB.LogAppEvent("RewardVideo Admob", 1f);
                        }
                        MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Admob");
                        AdsManagerMainMenu.instance.showrewardvideo();
                    }
                    else
                    {
                        AdsManagerMainMenu.instance.request_rewardvideo();
                        if (AdsChartboostController.instance.is_Chartboost_VideoAvailable())
                        {
                            if (FB.IsInitialized)
                            {
                                FB.LogAppEvent("RewardVideo Chartboost", 1f);
                            }
                            MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Chartboost");
                            AdsChartboostController.instance.showrewardedvideo();
                        }
                        else
                        {
                            AdsChartboostController.instance.cacherewardedvideo();
                            // StartApp sits between Chartboost and IronSource in this cascade,
                            // after Chartboost has been asked to cache a video.
                            if (AdsStartappAdController.instance.is_videoAvailble == true)
                            {
                                if (FB.IsInitialized)
                                {
                                    FB.LogAppEvent("RewardVideo StartApp", 1f);
                                }
                                MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo StartApp");
                                AdsStartappAdController.instance.show_rewardad();
                            }
                            else
                            {
                                AdsStartappAdController.instance.request_rewardvideoad();
                                if (IronSource.Agent.isRewardedVideoAvailable())
                                {
                                    if (FB.IsInitialized)
                                    {
                                        FB.LogAppEvent("RewardVideo ironsource", 1f);
                                    }
                                    MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo ironsource");
                                    IronSource.Agent.showRewardedVideo();
                                }
                                else
                                {
                                    if (AppLovin.IsIncentInterstitialReady())
                                    {
                                        if (FB.IsInitialized)
                                        {
                                            FB.LogAppEvent("RewardVideo Applovin", 1f);
                                        }
                                        MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo Applovin");
                                        ApplovinMainMenu.ApplovinMainMenu_ins.ShowRewardedInterstitial();
                                    }
                                    else
                                    {
                                        ApplovinMainMenu.ApplovinMainMenu_ins.LoadRewardedInterstitial();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Requests a StartApp rewarded video for a later call and shows nothing now. The logged event
    /// name is the same one used when a StartApp video is actually shown.
    /// </summary>
    void Load_BuiltinVideo()
    {
        if (MelrovikAds.AD_DisableStartApp == true)
        {
            return;
        }
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("RewardVideo StartApp", 1f);
        }
        MonoSingleton<Flurry>.Instance.LogEvent("RewardVideo StartApp");
        AdsStartappAdController.instance.request_rewardvideoad();
    }

    /* ON Cross or Video CAlls */

    public void give_Reward()
    {
        // Runs the reward handlers with null sender and null arguments, then
        // Request_RewardedVideoAd starts loading the next video. With no subscribers, only the
        // logging and the reload happen.
        UnityEngine.Debug.Log("Manager Controller Give Reward.");
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("Video Reward", 1f);
        }
        MonoSingleton<Flurry>.Instance.LogEvent("Video Reward");
        if (videocomplete != null)
        {
            videocomplete(null, null);
        }
        // The reload comes after the handlers, so the handlers see the network states as they were
        // when the video finished.
        Request_RewardedVideoAd();
    }

    /// <summary>
    /// Clears all handlers at once. Assigning to the event like this is allowed here only because
    /// this class declares it.
    /// </summary>
    public void removeall_rewardevent()
    {
        videocomplete = null;
    }
}
