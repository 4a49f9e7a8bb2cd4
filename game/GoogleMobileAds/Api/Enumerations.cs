namespace GoogleMobileAds.Api
{
/// <summary>
/// Unknown is first, so it is the default value 0.
/// </summary>
public enum Gender
{
    Unknown,
    Male,
    Female
}

// The types of native ad that can be requested.
public enum NativeAdType
{
    CustomTemplate
}
}
