// Stand-in for the ad settings that the maker's server sends: read from MelrovikAds.json, shipped beside this file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace SelteMex
{
    /// <summary>One entry of a placement list: the network at a position of list mp_id.</summary>
    public class ADNetwork
    {
        public int mp_id;
        public int netowrk_adorder;
        public string network_adname;
    }

    public class MelrovikAds
    {
        public static bool Ad_RoundRobin;
        public static bool BannerAd_RoundRobin;
        public static bool VideoAd_RoundRobin;
        public static bool AD_DisableStartApp;
        public static List<string> arlistgif;
        public static List<string> arlistfullinster;
        public static MelrovikAds ni;

        public NetworkList idnetowrk;

        public class NetworkList
        {
            public List<ADNetwork> adnetwork;
        }

        class Settings
        {
            public bool Ad_RoundRobin, BannerAd_RoundRobin, VideoAd_RoundRobin, AD_DisableStartApp;
            public List<string> arlistgif, arlistfullinster;
            public NetworkList idnetowrk;
        }

        static MelrovikAds()
        {
            string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "MelrovikAds.json"));
            Settings s = JsonSerializer.Deserialize<Settings>(json, new JsonSerializerOptions { IncludeFields = true });
            Ad_RoundRobin = s.Ad_RoundRobin;
            BannerAd_RoundRobin = s.BannerAd_RoundRobin;
            VideoAd_RoundRobin = s.VideoAd_RoundRobin;
            AD_DisableStartApp = s.AD_DisableStartApp;
            arlistgif = s.arlistgif;
            arlistfullinster = s.arlistfullinster;
            ni = new MelrovikAds { idnetowrk = s.idnetowrk };
        }
    }
}
