// Stands in for the ad services (Google Mobile Ads, Chartboost, Unity Ads): plain stand-ins with
// only the members TsAdsManager calls. They print what they are asked through Engine.Say and show
// nothing; no network, no billing.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder TagForChildDirectedTreatment(bool tag) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position) { this.position = position; }

        public void LoadAd(AdRequest request) { Engine.Say("ad: banner loaded (" + position + ")"); }
        public void Show() { Engine.Say("ad: banner shown (" + position + ")"); }
        public void Hide() { Engine.Say("ad: banner hidden (" + position + ")"); }
    }

    public class InterstitialAd
    {
        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { Engine.Say("ad: interstitial loaded"); }
        public void Show() { Engine.Say("ad: interstitial shown"); }
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location) { Engine.Say("ad: chartboost interstitial cached"); }
        public static void showInterstitial(CBLocation location) { Engine.Say("ad: chartboost interstitial shown"); }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported { get { return true; } }

        public static void Initialize(string appId) { Engine.Say("ad: unity ads initialised"); }

        // No ad is ever ready here, so callers take their fallback.
        public static bool IsReady() { return false; }

        public static void Show() { Engine.Say("ad: unity ad shown"); }
    }
}
