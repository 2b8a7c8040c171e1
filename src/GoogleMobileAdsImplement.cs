/*
 * The game's ad wrapper. MissComplete finds it and calls UnityAds_ShowAds when a mission is
 * completed; it shows an ad through Unity Ads when one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GoogleMobileAdsImplement : MonoBehaviour {

	public void UnityAds_ShowAds () {
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}
}
