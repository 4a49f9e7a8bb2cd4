using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
public class ShowMyAdmobTimer : MonoBehaviour {
	public static ShowMyAdmobTimer instance;
	private InterstitialAd interstitial;
	/// <summary>
	/// Seconds until the next interstitial; 480 is eight minutes.
	/// </summary>
	private float _timeAdmobTimerUp = 480f; 
	// Use this for initialization
	void Start () {
		string adMobAppId = "ca-app-pub-0000000000000000~0000000000";
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		MobileAds.Initialize(adMobAppId);
		if (interstitial != null)
		{
			interstitial.Destroy();
		}
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);

		// Load an interstitial ad.
		interstitial.LoadAd(this.CreateAdRequest());
	}
	// Returns an ad request with custom ad targeting.
	private AdRequest CreateAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
			.AddTestDevice("TEST_DEVICE_ID")
			.AddKeyword("cooking")
			.SetGender(Gender.Female)
			.TagForChildDirectedTreatment(false)
			.AddExtra("color_bg", "9B30FF")
			.Build();
	}
	public void showAdmobAd()
	{
	// Reset before showing, even when no ad is ready, so Update does not call this every frame;
	// the next try comes 480 seconds later.
	_timeAdmobTimerUp = 480f;
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // An interstitial shows once: Start replaces it with a new one and loads that.
            Start();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet");
        }
	}

	// Update is called once per frame
	void Update () {
		_timeAdmobTimerUp -= Time.deltaTime;
		if (_timeAdmobTimerUp < 0) {
			showAdmobAd ();
		}
	}
}
