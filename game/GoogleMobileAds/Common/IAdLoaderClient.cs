/*
 * Loads ads from an AdRequest and reports either a failure or a loaded custom native ad through
 * events.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
public interface IAdLoaderClient
{
    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

    void LoadAd(AdRequest request);
}
}
