/*
 * Shows the player's totals on the main menu. Start logs one analytics event only if a
 * GoogleAnalyticsV4 object exists in the scene. Update copies the XP, coin and medipack values
 * into the three text fields every frame, so purchases show up without any event.
 */
using UnityEngine;
using DG.Tweening;
using GooglePlayGames;
using UnityEngine.UI;

public class MainScreenMenu : MonoBehaviour {

	public Text healthBar ,  XpBar , CoinBar;
	
	// Use this for initialization
	void Start () 
	{
		GoogleAnalyticsV4 _refgoogleAnalyticsV4 = FindObjectOfType<GoogleAnalyticsV4> ();
		if (_refgoogleAnalyticsV4 != null) {
			_refgoogleAnalyticsV4.LogEvent (new EventHitBuilder ()
			                                .SetEventCategory ("MainMenu")
			                                .SetEventAction ("MainMenu")
			                                .SetEventValue (1));
		}
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		XpBar.text = GameRecord.CalculatedXp.ToString ();
		// CollectedMedipacks reads PlayerPrefs on each access and falls back to 0, so this label
		// shows 0 until a medipack count is saved.
		healthBar.text = StoreRecord.CollectedMedipacks.ToString ();
		CoinBar.text = GameRecord.CollectedCoins.ToString ();
		healthBar.text = StoreRecord.CollectedMedipacks.ToString ();
	}
}
