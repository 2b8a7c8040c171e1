/*
 * Shows the sniper entry of the weapon store and moves between store panels. Awake reads
 * StoreRecord and shows exactly one of the Buy, Equip or Equipped buttons. Buying and equipping
 * write back to StoreRecord and GameRecord and switch those same buttons in place. Each other
 * handler plays the click sound, spawns a named prefab from Resources under the Canvas, and
 * destroys this panel so the new one replaces it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class SniperMenu : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, so the handlers that play the click sound rely on Start having run; Awake
	/// does not use it.
	/// </summary>
	private SoundManager _refsoundManager;
	public Button BuyButton;
	public Button EquipedButton;
	public Button EquipButton;

	/// <summary>
	/// Identifies the sniper in StoreRecord. EquipedGun equal to 4 means it is equipped, and buying
	/// needs UnlockedWeapon to be at least 4.
	/// </summary>
	private int index = 4;
	/// <summary>
	/// Picks the button state before the first frame, and equipped wins over bought. For example,
	/// sniperBought 1 with EquipedGun 2 shows only Equip, and sniperBought 0 with EquipedGun 2
	/// shows only Buy.
	/// </summary>
	void Awake()
	{
		if (index == StoreRecord.EquipedGun)
		{
			EquipedButton.gameObject.SetActive (true);
			EquipButton.gameObject.SetActive (false);
			BuyButton.gameObject.SetActive (false);
			// The Equipped button stays visible but cannot be clicked, which marks the current
			// weapon.
			EquipedButton.interactable=false;
		}
		else
			if (StoreRecord.sniperBought == 1 && index!=StoreRecord.EquipedGun) 
		{
			EquipedButton.gameObject.SetActive (false);
			EquipButton.gameObject.SetActive (true);
			BuyButton.gameObject.SetActive (false);
		} 
		else 
		{
			EquipedButton.gameObject.SetActive (false);
			EquipButton.gameObject.SetActive (false);
			BuyButton.gameObject.SetActive (true);
		}
	}
	// Use this for initialization
	void Start () {
		// Finds the manager by tag. If no object carries the SoundManager tag,
		// FindGameObjectWithTag returns null and this line throws.
		_refsoundManager= GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager> ();
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void PistolButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		// Every navigation handler repeats this pattern: load the prefab by name, instantiate it,
		// attach it to the object named Canvas, then reset its local position and scale.
		menu=MonoBehaviour.Instantiate(Resources.Load("9mmMenu"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		// Assigning transform.parent keeps the world transform, so the local values are set
		// afterwards to place the panel relative to the Canvas.
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		// This panel is destroyed only after the new one exists, which hands the screen over to
		// it.
		Destroy (gameObject);
	}
	public void SniperButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		// Loads a fresh copy of this same panel, so Awake runs again and rebuilds the button state
		// from StoreRecord.
		menu=MonoBehaviour.Instantiate(Resources.Load("SniperMenu"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
	public void MiniGunButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		menu=MonoBehaviour.Instantiate(Resources.Load("MiniGunMenu"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
	public void Ak47Button(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		menu=MonoBehaviour.Instantiate(Resources.Load("Ak47Menu"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
	public void BazukaButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		menu=MonoBehaviour.Instantiate(Resources.Load("BazukaMenu"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
	/// <summary>
	/// Two checks run in order: the weapon must be unlocked, then the player needs 13000 coins. For
	/// example, 15000 coins leave 2000 after purchase, while 12999 only logs a message and changes
	/// nothing.
	/// </summary>
	public void BuyButtonFunc(){
		if (index <= StoreRecord.UnlockedWeapon) {
			if (GameRecord.CollectedCoins >= 13000) {
				StoreRecord.sniperBought = 1;
				GameRecord.CollectedCoins = GameRecord.CollectedCoins - 13000;
				// Shows Equip in place without reloading the panel, matching what Awake shows for
				// a sniper that is bought but not equipped.
				EquipedButton.gameObject.SetActive (false);
				EquipButton.gameObject.SetActive (true);
				BuyButton.gameObject.SetActive (false);
			} else {
				print ("Sorry!! Insufficient Coins");
			}
		} 
		else 
		{
			print ("Sorry!! Weapon is locked");

		}
	}
	public void BackButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		menu=MonoBehaviour.Instantiate(Resources.Load("StoreMenu"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
	/// <summary>
	/// Records the sniper as equipped and locks the Equipped button. Unlike the navigation
	/// handlers, it plays no click sound.
	/// </summary>
	public void EquipButtonFunc(){
		print ("Now you have equiped Sniper");
		StoreRecord.EquipedGun = index;
		EquipedButton.gameObject.SetActive (true);
		EquipButton.gameObject.SetActive (false);
		EquipedButton.interactable = false;
	}
	public void UpgradeButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		menu=MonoBehaviour.Instantiate(Resources.Load("UpgradeSniperMenu"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
	public void BuyBulletsFunction(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		menu=MonoBehaviour.Instantiate(Resources.Load("BuyBulletsSniper"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
}
