/*
 * Drives the minigun page of the store, identified by weapon index 3. Awake picks which one of
 * three buttons to show from the shared StoreRecord state. It shows a disabled Equiped button when
 * this weapon is equipped, Equip when it is bought, and Buy otherwise. BuyButtonFunc and
 * EquipButtonFunc update that state and switch the visible button in place. The remaining handlers
 * play the click sound, put another prefab under Canvas and destroy this page, so the page is
 * rebuilt from StoreRecord each time it opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniGunMenu : MonoBehaviour {

	
	SoundManager _refsoundManager;

	public Button BuyButton;
	public Button EquipedButton; 
	public Button EquipButton;
	
	/// <summary>
	/// This value is compared with StoreRecord.EquipedGun and StoreRecord.UnlockedWeapon, so it
	/// must match the number used for the minigun there.
	/// </summary>
	int index=3 ;// mini gun ki index




	void Awake()
	{

		// The equipped check comes first, so an equipped minigun shows Equiped whatever the value
		// of MiniGunBought.
		if(index == StoreRecord.EquipedGun)
		{
			EquipedButton.gameObject.SetActive(true);
			EquipButton.gameObject.SetActive(false);
			BuyButton.gameObject.SetActive(false);
			
			// The button is shown but not clickable, so it only displays the equipped state.
			EquipedButton.interactable = false;
			
			
		}
		
		else if (StoreRecord.MiniGunBought == 1 && index !=StoreRecord.EquipedGun)
		{
			EquipedButton.gameObject.SetActive(false);
			EquipButton.gameObject.SetActive(true);
			BuyButton.gameObject.SetActive(false);
		}
		
		else 
		{
			EquipedButton.gameObject.SetActive(false);
			EquipButton.gameObject.SetActive(false);
			BuyButton.gameObject.SetActive(true);
		}
	
	
	
	
	
	}

	
	// Use this for initialization
	void Start () {

		// Every handler except BuyButtonFunc and EquipButtonFunc uses this reference.
		_refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();

	}
	
	// Update is called once per frame
	void Update () {

	}








    public void PistolButton()
    {

        _refsoundManager.PlayBtnSound();


        GameObject w = Instantiate(Resources.Load("9mmMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;

        w.transform.parent = GameObject.Find("Canvas").transform;
        w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

        Destroy(gameObject);
    }



    public void SniperButton()
    {

        _refsoundManager.PlayBtnSound();

        GameObject w = Instantiate(Resources.Load("SniperMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;

        w.transform.parent = GameObject.Find("Canvas").transform;
        w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

        Destroy(gameObject);
    }


    public void MiniGunButton()
    {

        _refsoundManager.PlayBtnSound();

        GameObject w = Instantiate(Resources.Load("MiniGunMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;

        w.transform.parent = GameObject.Find("Canvas").transform;
        w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

        Destroy(gameObject);
    }


    public void Ak47Button()
    {

        _refsoundManager.PlayBtnSound();

        GameObject w = Instantiate(Resources.Load("Ak47Menu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;

        w.transform.parent = GameObject.Find("Canvas").transform;
        w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

        Destroy(gameObject);
    }

	
	
	public void BazukaButton()
    {
        _refsoundManager.PlayBtnSound();
		
		GameObject w = Instantiate(Resources.Load("BazukaMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;

        w.transform.parent = GameObject.Find("Canvas").transform;
        w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

        Destroy(gameObject);

    }

	
	//index = 3 is minigun

	public void BuyButtonFunc()
	{
		
		//only buy when level reached 
	
		if(index <= StoreRecord.UnlockedWeapon)
		{
			// This is reached only when UnlockedWeapon is 3 or more. The price is fixed at 10000,
			// so 12000 coins leave 2000 after buying.
			if(GameRecord.CollectedCoins >=10000)
			{
				// Setting this to 1 is what makes Awake show Equip instead of Buy the next time
				// this page is created.
				StoreRecord.MiniGunBought =1;
				GameRecord.CollectedCoins -=10000;
				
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
	
	
	
	public void EquipButtonFunc()
	{
		Debug.Log("Now you have equiped MiniGun");
		
		// This replaces whatever weapon index was equipped before, and makes Awake show Equiped on
		// the next visit.
		StoreRecord.EquipedGun =index;
		
		EquipedButton.gameObject.SetActive(true);
		EquipButton.gameObject.SetActive(false);
		
		EquipedButton.interactable = false;
		
	}
	
	
	
	public void BackButton()
	{
		
		_refsoundManager.PlayBtnSound();


		// This is the same swap as the other navigation handlers: load by name, parent under
		// Canvas, reset local position and scale, then destroy this page.
		GameObject w = Instantiate(Resources.Load("StoreMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;

		w.transform.parent = GameObject.Find("Canvas").transform;
		w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
		w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

		Destroy(gameObject);
		
	}




	
	public void UpgradeButton()
	{
		_refsoundManager.PlayBtnSound();
		
		// Opens the minigun upgrade page, whose prefab name must exist under a Resources folder.
		GameObject w = Instantiate(Resources.Load("UpgradeMiniGunMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;

		w.transform.parent = GameObject.Find("Canvas").transform;
		w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
		w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

		Destroy(gameObject);


	}




	
	public void BuyBulletsFunction()
	{
		
		
		_refsoundManager.PlayBtnSound();


		// Opens the minigun bullet-purchase page in place of this one.
		GameObject w = Instantiate(Resources.Load("BuyBulletsMiniGun"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;

		w.transform.parent = GameObject.Find("Canvas").transform;
		w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
		w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

		Destroy(gameObject);
		
	}
}
