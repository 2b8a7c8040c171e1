/*
 * Runs the pistol page of the store. When created, it compares this page's weapon number with the
 * stored equipped gun and shows either an equipped label or an equip button. Each button handler
 * either changes shared store state in StoreRecord and GameRecord, or replaces this page with
 * another menu prefab. A page switch loads a prefab by name from Resources, places it under the
 * object named "Canvas", resets its local position and scale, and then destroys this page. The
 * sound manager is found in Start, so handlers that play a click sound rely on Start having run.
 */
using UnityEngine;
using UnityEngine.UI;

public class PistolMenu : MonoBehaviour {

    private SoundManager _refsoundManager;
    public Button EquipedButton;
    public Button EquipButton;
    /// <summary>
    /// Weapon number of this page, fixed at 1. It is compared with StoreRecord.EquipedGun and
    /// StoreRecord.UnlockedWeapon.
    /// </summary>
    int index = 1;

    private void Awake()
    {
        // Awake runs before the player can press anything, so the page opens already showing the
        // correct equip state.
        if(index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            // The equipped button stays visible but cannot be clicked, so it serves only as a
            // status label.
            EquipedButton.interactable = false;
           
        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
        }
    }
    void Start () {
        // The sound manager is found by tag. If no object has that tag, the lookup returns null
        // and GetComponent throws.
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
    }
	
	public void PistolButton()
	{
        _refsoundManager.PlayBtnSound();
        // The prefab is created at the origin and then moved under "Canvas". The "as GameObject"
        // cast gives null if the prefab fails to load.
        GameObject storePistolMenu = Instantiate(Resources.Load("9mmMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        storePistolMenu.transform.parent = GameObject.Find("Canvas").transform;
        // The position is set after parenting, so it is measured from the canvas.
        storePistolMenu.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        storePistolMenu.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        // This page is destroyed only after the next page has been created and placed.
        Destroy(gameObject);

    }

    public void SniperButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject storeSniperMenu = Instantiate(Resources.Load("SniperMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        storeSniperMenu.transform.parent = GameObject.Find("Canvas").transform;
        storeSniperMenu.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        storeSniperMenu.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(gameObject);

    }
    public void MiniGunButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject storeMiniGunMenu = Instantiate(Resources.Load("MiniGunMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        storeMiniGunMenu.transform.parent = GameObject.Find("Canvas").transform;
        storeMiniGunMenu.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        storeMiniGunMenu.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(gameObject);
    }
    public void Ak47Button()
    {
        _refsoundManager.PlayBtnSound();
        GameObject storeAkMenu = Instantiate(Resources.Load("Ak47Menu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        storeAkMenu.transform.parent = GameObject.Find("Canvas").transform;
        storeAkMenu.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        storeAkMenu.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(gameObject);
    }
    public void BazukaButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject storeBazukaMenu = Instantiate(Resources.Load("BazukaMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        storeBazukaMenu.transform.parent = GameObject.Find("Canvas").transform;
        storeBazukaMenu.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        storeBazukaMenu.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(gameObject);
    }
    public void BuyButtonFunc()
    {
        // Requires the page's index to be no higher than the unlocked count. For example, with
        // UnlockedWeapon 1 and 150 coins, the purchase goes through and 50 coins remain. With
        // exactly 100 coins, the check still passes.
        if (index <= StoreRecord.UnlockedWeapon)
        {
            if (GameRecord.CollectedCoins >= 100)
            {
                // EquipedGun is raised by one from its current value rather than set to index.
                StoreRecord.EquipedGun++;
                GameRecord.CollectedCoins -= 100;

            }
            else
            {
                Debug.Log("Sorry!! Insufficient Coins");
            }

        }
        else
        {
            Debug.Log("Sorry!! Weapon is locked" );
        }
      
    }


    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject storeMenu = Instantiate(Resources.Load("StoreMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        storeMenu.transform.parent = GameObject.Find("Canvas").transform;
        storeMenu.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        storeMenu.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(gameObject);
    }

    public void EquipButtonFunc()
    {
        
           
         Debug.Log("Now you have equiped Pistol");
        // Stores this page's weapon as the equipped gun, then changes the buttons to match the
        // equipped branch in Awake.
        StoreRecord.EquipedGun = index;
        EquipedButton.gameObject.SetActive(true);
        EquipButton.gameObject.SetActive(false);
        EquipedButton.interactable = false;
    }

    public void UpgradeButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject PistolUpgradeMenu = Instantiate(Resources.Load("UpgradePistolMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        PistolUpgradeMenu.transform.parent = GameObject.Find("Canvas").transform;
        PistolUpgradeMenu.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        PistolUpgradeMenu.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(gameObject);
    }
    public void BuyBulletsFunction()
    {
        _refsoundManager.PlayBtnSound();
        GameObject BuyBulletsMenu = Instantiate(Resources.Load("BuyBulletsPistol"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        BuyBulletsMenu.transform.parent = GameObject.Find("Canvas").transform;
        BuyBulletsMenu.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        BuyBulletsMenu.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(gameObject);
    }

}
