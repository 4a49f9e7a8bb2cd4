// Stand-in for the Google Mobile Ads SDK: initialisation, requests and a blank interstitial that prints when shown.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        public static string AppId;
        public static void Initialize(string appId) { AppId = appId; }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";
        public List<string> TestDevices = new List<string>();
        public HashSet<string> Keywords = new HashSet<string>();
        public Gender? Gender;
        public bool? TagForChildDirectedTreatment;
        public Dictionary<string, string> Extras = new Dictionary<string, string>();

        public class Builder
        {
            AdRequest request = new AdRequest();
            public Builder AddTestDevice(string deviceId) { request.TestDevices.Add(deviceId); return this; }
            public Builder AddKeyword(string keyword) { request.Keywords.Add(keyword); return this; }
            public Builder SetGender(Gender gender) { request.Gender = gender; return this; }
            public Builder TagForChildDirectedTreatment(bool tag) { request.TagForChildDirectedTreatment = tag; return this; }
            public Builder AddExtra(string key, string value) { request.Extras[key] = value; return this; }
            public AdRequest Build() { return request; }
        }
    }

    public class InterstitialAd
    {
        string adUnitId;
        bool loaded;
        public AdRequest Request;
        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
        // Loads a blank interstitial: there is no ad network, so it is ready at once.
        public void LoadAd(AdRequest request) { Request = request; loaded = true; }
        public bool IsLoaded() { return loaded; }
        public void Show() { if (loaded) Host.Out.WriteLine("Interstitial shown: " + adUnitId); }
        public void Destroy() { loaded = false; }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
