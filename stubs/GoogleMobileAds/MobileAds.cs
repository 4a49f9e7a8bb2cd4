// Stand-in for the Google Mobile Ads SDK: initialisation, requests and a blank interstitial that prints when shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        // There is no ad network to send a request's targeting to, so the builder keeps none of it.
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }
            public Builder AddKeyword(string keyword) { return this; }
            public Builder SetGender(Gender gender) { return this; }
            public Builder TagForChildDirectedTreatment(bool tag) { return this; }
            public Builder AddExtra(string key, string value) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        string adUnitId;
        bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded;
        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
        // Loads a blank interstitial in the background, as the SDK does: there is no ad network,
        // so it is ready on the next frame, and OnAdLoaded is raised then.
        public void LoadAd(AdRequest request) { new GameObject("AdLoad").AddComponent<AdLoad>().ad = this; }
        internal void Loaded()
        {
            loaded = true;
            if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
        }
        public bool IsLoaded() { return loaded; }
        // An interstitial shows once; another needs a new load.
        public void Show()
        {
            if (loaded) Host.Out.WriteLine("Interstitial shown: " + adUnitId);
            loaded = false;
        }
        public void Destroy() { loaded = false; }
    }

    // Finishes a load on the frame after it was asked for.
    class AdLoad : MonoBehaviour
    {
        public InterstitialAd ad;
        void Update()
        {
            ad.Loaded();
            Destroy(gameObject);
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
