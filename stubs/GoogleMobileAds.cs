// Stand-in for Google Mobile Ads (GoogleMobileAds.Api.CustomNativeTemplateAd): not the real library; only the members the game's scripts call.
namespace GoogleMobileAds.Api
{
	// The scripts only name this type (CustomNativeEventArgs.nativeAd).
	public class CustomNativeTemplateAd
	{
	}
}
