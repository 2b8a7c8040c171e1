/*
 * On every enable, shows an ad when an ads component is in the scene, then logs a MissionComplete
 * analytics event when an analytics component exists.
 */
using UnityEngine;

public class MissComplete : MonoBehaviour 
{
	GoogleMobileAdsImplement _referencetomobileadds; 
	
	void OnEnable()
	{
		_referencetomobileadds=GameObject.FindObjectOfType<GoogleMobileAdsImplement>();
		if(_referencetomobileadds != null)
		{
			_referencetomobileadds.UnityAds_ShowAds();
		}
		
		GoogleAnalyticsV4 googleAnalytics = GameObject.FindObjectOfType<GoogleAnalyticsV4>();
		if(googleAnalytics != null)
		{
			// Label example: mission 2, level 5 gives "M_2_L_5".
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("MissionComplete").SetEventAction("MissionComplete").SetEventValue(1).SetEventLabel("M_"+GameRecord.SelectedMission+"_L_"+GameRecord.SelectedLevel)); 
		}
	}
	// Update is called once per frame
	void Update () 
	{
		
	} 
}
