// Stands in for the Baidu ads SDK: shows no ads, reports each request as a line.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class BaiduAds
{
    public class Ad
    {
        private readonly string m_Name;

        internal Ad(string name)
        {
            m_Name = name;
        }

        public void Prepare()
        {
            Report("BaiduAds." + m_Name + ".Prepare()");
        }
    }

    public class BannerAd
    {
        private readonly string m_Name;

        internal BannerAd(string name)
        {
            m_Name = name;
        }

        public void Show(Vector2 position)
        {
            Report("BaiduAds." + m_Name + ".Show(" + position.x.ToString(CultureInfo.InvariantCulture) + ", " + position.y.ToString(CultureInfo.InvariantCulture) + ")");
        }

        public void Hide()
        {
            Report("BaiduAds." + m_Name + ".Hide()");
        }
    }

    /// <summary>
    /// Every line reported, in order.
    /// </summary>
    public static readonly List<string> calls = new List<string>();

    public static readonly Ad interstitialAd = new Ad("interstitialAd");
    public static readonly Ad videoAd = new Ad("videoAd");
    public static readonly BannerAd dlVideoAd = new BannerAd("dlVideoAd");

    private static void Report(string line)
    {
        calls.Add(line);
        Debug.Log(line);
    }
}
