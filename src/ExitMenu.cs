/*
 * Drives a quit-confirmation panel. No plays the click sound, spawns a new MainMenu prefab under
 * the Canvas and destroys this panel. Yes sets GameRecord.isQuit and calls Application.Quit. The
 * three Game buttons each open a fixed store page.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ExitMenu : MonoBehaviour {

	private SoundManager _refsoundManager;


	void Start () 
	{
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager>();
	}
	public void NoButton()
	{
		_refsoundManager.PlayBtnSound();

		GameObject mainMenu = Instantiate (Resources.Load ("MainMenu"), new Vector3 (0, 0, 0), Quaternion.Euler(0f,0f,0f)) as GameObject;
		mainMenu.transform.parent = GameObject.Find ("Canvas").transform;
		// Setting transform.parent keeps the world position and scale, so both are reset in local
		// space after reparenting.
		mainMenu.GetComponent<RectTransform> ().localPosition = new Vector3(1,1,1);
		mainMenu.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
		Destroy (this.gameObject);
	}
	public void YesButton()
	{

		GameRecord.isQuit = true;
		_refsoundManager.PlayBtnSound();
		Application.Quit();
		Debug.Log ("Quit Requested");

	}

	public void Game1()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evvovio.gunner.city.war");
	}
	public void Game2()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evvovio.tank.battle.fury.russian3d");
	}
	public void Game3()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evvovio.navy.gunner.x.war");
	}
}
