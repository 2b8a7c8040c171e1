/*
 * On every enable, logs a levelFailed analytics event labelled with the selected mission and
 * level, if an analytics component is in the scene.
 */
using UnityEngine;

public class Missfailed : MonoBehaviour
{
	void OnEnable()
	{
		
		GoogleAnalyticsV4 googleAnalytics = GameObject.FindObjectOfType<GoogleAnalyticsV4>();
		if(googleAnalytics != null)
		{
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("levelFailed").SetEventAction("levelFailed").SetEventValue(1).SetEventLabel("M_"+GameRecord.SelectedMission+"_L_"+GameRecord.SelectedLevel)); 
		} 
	}
	
	// Update is called once per frame
	void Update () 
	{ 
	 
	}
}
