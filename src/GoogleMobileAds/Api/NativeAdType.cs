/*
 * Enumerates native ad kinds; CustomTemplate is the only member and is zero.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate,
    }
}
