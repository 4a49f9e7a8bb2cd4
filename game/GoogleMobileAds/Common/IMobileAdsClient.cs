/*
 * Starts the ads platform with an app id and sets the app's ad volume or mute.
 */
namespace GoogleMobileAds.Common
{
public interface IMobileAdsClient
{
    void Initialize(string appId);

    void SetApplicationVolume(float volume);

    void SetApplicationMuted(bool muted);
}
}
