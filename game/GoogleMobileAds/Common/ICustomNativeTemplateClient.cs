/*
 * Gives access to a loaded custom native ad: template id, asset names, text and image assets by
 * key, and click and impression reporting.
 */
using GoogleMobileAds.Api;
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(String key);

        List<string> GetAvailableAssetNames();

        string GetText(String key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
