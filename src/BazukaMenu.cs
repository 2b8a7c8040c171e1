/*
 * Shows the store page for one gun and picks which of its buy, equip or equipped buttons to show
 * from StoreRecord. The player can buy the gun for a fixed 16000 coins once it is unlocked, or
 * equip it. Its other handlers replace this page with another menu prefab loaded from Resources
 * and parented under Canvas, then destroy this page. Awake sets up the buttons from stored state
 * each time the page is created, and Start caches the SoundManager used by the handlers.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class BazukaMenu : MonoBehaviour
{
	SoundManager _refsoundManager;
	public Button BuyButton,EquipedButton,EquipButton;
	/// <summary>
	/// Identifies this gun in StoreRecord.EquipedGun and is compared with
	/// StoreRecord.UnlockedWeapon to decide whether it can be bought.
	/// </summary>
	private int index = 5;
	
	void Awake()
	{
		// The equipped check comes first, so an equipped gun shows only its disabled equipped
		// button even if its bought flag is unset. A gun that is bought but not equipped shows its
		// equip button, and anything else shows the buy button.
		if (index == StoreRecord.EquipedGun)
		{
			EquipedButton.gameObject.SetActive(true);
			EquipButton.gameObject.SetActive(false);
			BuyButton.gameObject.SetActive(false);
			EquipedButton.interactable = false;
		}
		else if (StoreRecord.BazukaBought == 1 && index != StoreRecord.EquipedGun)
		{
			EquipedButton.gameObject.SetActive(false);
			EquipButton.gameObject.SetActive(true);
			BuyButton.gameObject.SetActive (false);
		
		}
		else
		{
			EquipedButton.gameObject.SetActive(false);
			EquipButton.gameObject.SetActive(false);
			BuyButton.gameObject.SetActive(true);
		}
		
	}

	void Start ()
	{
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager> ();
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Each navigation handler plays the click sound and instantiates the named prefab at the
	/// origin. It then reparents the prefab under the object named Canvas at local position (1,1,1)
	/// with unit scale and destroys this page.
	/// </summary>
	public void PistolButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject obj = Instantiate(Resources.Load("9mmMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		obj.transform.parent = GameObject.Find ("Canvas").transform;
		obj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
		obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		Destroy(this.gameObject);
	}

	public void SniperButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject obj = Instantiate(Resources.Load("SniperMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		obj.transform.parent = GameObject.Find ("Canvas").transform;
		obj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
		obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		Destroy(this.gameObject);
	}

	public void MiniGunButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject obj = Instantiate(Resources.Load("MiniGunMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		obj.transform.parent = GameObject.Find ("Canvas").transform;
		obj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
		obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		Destroy(this.gameObject);
	}

	public void Ak47Button()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject obj = Instantiate(Resources.Load("Ak47Menu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		obj.transform.parent = GameObject.Find ("Canvas").transform;
		obj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
		obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		Destroy(this.gameObject);
	}

	/// <summary>
	/// Loads a new copy of this page, whose Awake rebuilds the buttons from the current stored
	/// state.
	/// </summary>
	public void BazukaButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject obj = Instantiate(Resources.Load("BazukaMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		obj.transform.parent = GameObject.Find ("Canvas").transform;
		obj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
		obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		Destroy(this.gameObject);
	}

	/// <summary>
	/// Buying needs UnlockedWeapon to be at least 5; with 4 the gun counts as locked and nothing
	/// changes. With enough coins it sets the bought flag, takes 16000 coins and shows the equip
	/// button, so 20000 coins leave 4000. It does not equip the gun.
	/// </summary>
	public void BuyButtonFunc()
	{
		if (index <= StoreRecord.UnlockedWeapon)
		{
			if (GameRecord.CollectedCoins >= 16000)
			{
				StoreRecord.BazukaBought = 1;
				GameRecord.CollectedCoins -= 16000;
				EquipedButton.gameObject.SetActive(false);
				EquipButton.gameObject.SetActive(true);
				BuyButton.gameObject.SetActive(false);
			}
			else
			{
				Debug.Log("Sorry!! Insufficient Coins");
				
			}
			
		}
		else
		{
			Debug.Log("Sorry!! Weapon is locked");
		}
		
	}

	/// <summary>
	/// Stores 5 as the equipped gun and swaps to the disabled equipped button, without playing the
	/// click sound.
	/// </summary>
	public void EquipButtonFunc()
	{
		Debug.Log("Now you have equiped Bazuka");
		StoreRecord.EquipedGun = index;
		EquipedButton.gameObject.SetActive(true);
		EquipButton.gameObject.SetActive(false);
		EquipedButton.interactable = false;
	}

	public void BackButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject obj = Instantiate(Resources.Load("StoreMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		obj.transform.parent = GameObject.Find ("Canvas").transform;
		obj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
		obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		Destroy(this.gameObject);
	}

	public void UpgradeButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject obj = Instantiate(Resources.Load("UpgradeBazukaMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		obj.transform.parent = GameObject.Find ("Canvas").transform;
		obj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
		obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		Destroy(this.gameObject);
	}

	public void BuyBulletsFunction()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject obj = Instantiate(Resources.Load("BuyBulletsBazuka"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		obj.transform.parent = GameObject.Find ("Canvas").transform;
		obj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
		obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		Destroy(this.gameObject);
	}
}
