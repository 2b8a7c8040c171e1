/*
 * Upgrade screen whose buttons replace it with another menu. Each button plays the click sound
 * from the SoundManager cached in Start and instantiates a prefab loaded from Resources. It then
 * places that prefab under the object named "Canvas" and destroys this menu.
 */
using UnityEngine;

public class UpgradeMissionMenu : MonoBehaviour {
	private SoundManager _refsoundManager;
	private GunsManager _refGunsManager;
	// Use this for initialization
	void Start () {
		_refGunsManager = new GunsManager ();
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void StoreButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject RefStoreMenu=Instantiate(Resources.Load("StoreMenu")
		                   ,new Vector3(0.0f,0.0f,0.0f)
		                   ,Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject;
		// Assigning parent keeps the world transform, so the local position and scale are reset
		// afterwards to place the new menu next to the canvas origin at its own size.
		RefStoreMenu.transform.parent = GameObject.Find ("Canvas").transform;
		RefStoreMenu.GetComponent<RectTransform> ().localPosition = new Vector3 (1, 1, 1);
		RefStoreMenu.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
		// Destroy is deferred to the end of the frame, so the new menu is fully set up before this
		// one disappears.
		Destroy (this.gameObject);
	}
	public void BackButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject RefMainMenu=Instantiate(Resources.Load("MainMenu")
			                  ,new Vector3(0.0f,0.0f,0.0f)
			                  ,Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject;
			RefMainMenu.transform.parent = GameObject.Find ("Canvas").transform;
			RefMainMenu.GetComponent<RectTransform> ().localPosition = new Vector3 (1, 1, 1);
			RefMainMenu.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
			
			Destroy (this.gameObject);
	}
	public void smallUpgradeIcons(){
		_refsoundManager.PlayBtnSound ();
		Debug.Log ("Small icon is being called");
		// The GunsManager call runs before the Guns prefab is created.
		_refGunsManager.InvokingCallFromLevelSelection02Func ();
		GameObject RefGunsMenu=Instantiate(Resources.Load("Guns")
		                   ,new Vector3(0.0f,0.0f,0.0f)
		                                  ,Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject;
		RefGunsMenu.transform.parent = GameObject.Find ("Canvas").transform;
		RefGunsMenu.GetComponent<RectTransform> ().localPosition = new Vector3 (1, 1, 1);
		RefGunsMenu.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
		Destroy (this.gameObject);
	}
	
}
