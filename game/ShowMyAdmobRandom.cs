using UnityEngine;
using GoogleMobileAds.Api;
public class ShowMyAdmobRandom : MonoBehaviour
{
    public static ShowMyAdmobRandom instance;
    /*********Admob*************/
    private InterstitialAd interstitial;
    float _timeAdmobTimerUp = 480.0f;
    // Use this for initialization
    void Start()
    {
        string appId = "<ADMOB_APP_ID>";
        string adUnitId = "<ADMOB_INTERSTITIAL_UNIT_ID>";
        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(appId);
        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        // Load an interstitial ad
        interstitial = new InterstitialAd(adUnitId);
        this.interstitial.LoadAd(this.CreateAdRequest());

        // The int overload of Random.Range excludes the maximum, so randomAd is 1 or 2 and about
        // half of starts try to show the ad.
        int randomAd = Random.Range(1, 3);

        if (randomAd == 2)
        {
            // The load above has only been asked for, so the ad is shown once it has loaded.
            if (this.interstitial.IsLoaded())
            {
                this.interstitial.Show();
            }
            else
            {
                print("Interstitial is not ready yet");
                this.interstitial.OnAdLoaded += (sender, args) => this.interstitial.Show();
            }
        }
    }
    /// <summary>
    /// Every request carries the test devices, the "cooking" keyword, a background colour extra,
    /// and child-directed treatment set to false.
    /// </summary>
    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("<TEST_DEVICE_ID>")
            .AddKeyword("cooking")
            .SetGender(Gender.Female)
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }
}
