/*
 * Drives the store screen for one gun whose slot number is held in index. On load it shows exactly
 * one of three buttons (Equiped, Equip or Buy), based on the shared StoreRecord statics. Buying
 * spends GameRecord coins and swaps Buy for Equip, and equipping writes the slot into
 * StoreRecord.EquipedGun. Every other handler swaps screens the same way: play the click sound,
 * instantiate a named prefab from Resources, parent it under the object named Canvas, reset its
 * local position and scale, and destroy this menu. _refsoundManager is assigned only in Start, so
 * the handlers that use it need Start to have run before a click.
 */
using UnityEngine;
using UnityEngine.UI;// Required when using UI elements.

public class Ak47Menu : MonoBehaviour {
    private SoundManager _refsoundManager;
    /// <summary>
    /// Slot number of this gun: Awake compares it with StoreRecord.EquipedGun, BuyButtonFunc
    /// compares it with StoreRecord.UnlockedWeapon, and EquipButtonFunc stores it as the equipped
    /// gun.
    /// </summary>
    private int index = 2;
    public Button BuyButton;
    public Button EquipedButton;
    public Button EquipButton;

    /// <summary>
    /// Runs before Start, so the right button is visible from the first frame. The equipped check
    /// comes first, so an equipped gun shows Equiped whatever Ak47Bought holds, and that button is
    /// made non-interactive so it cannot be pressed again.
    /// </summary>
    void Awake() {
        //---------------Checking if Ak47 Gun is bought------------------- 
        if (index == StoreRecord.EquipedGun) {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;
        } else if (StoreRecord.Ak47Bought == 1 && index != StoreRecord.EquipedGun) {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);
        } else {
            // Neither equipped nor bought, so only Buy is offered.
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(true);
        }
    }
    // Use this for initialization
    void Start() {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
    }

    // Update is called once per frame
    void Update() {

    }

    public void PistolButton() {
        _refsoundManager.PlayBtnSound();
        // Instantiate returns Object, so the as cast gives the GameObject; the new menu starts at
        // the world origin before being moved under the Canvas.
        GameObject tempObj = Instantiate(Resources.Load("9mmMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        // Assigning transform.parent keeps the world position and scale, which is why the local
        // position and scale are reset only after reparenting; resetting them first would not
        // place the menu relative to the Canvas.
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        // Destroy is deferred to the end of the frame, so the new menu already exists when this
        // one goes away.
        Destroy(this.gameObject);
    }
    public void SniperButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("SniperMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
    public void MiniGunButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("MiniGunMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
    public void Ak47Button() {
        _refsoundManager.PlayBtnSound();
        // Loads a fresh copy of this same menu prefab, whose Awake re-reads the purchase and equip
        // state.
        GameObject tempObj = Instantiate(Resources.Load("Ak47Menu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
    public void BazukaButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("BazukaMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Two gates, in order: the slot must be at or below StoreRecord.UnlockedWeapon, and then the
    /// player needs at least 6000 coins. For example, 7500 coins leave 1500 and set Ak47Bought to
    /// 1, while 5999 coins only log a message and change nothing. Buying does not equip; the Equip
    /// button it reveals does that.
    /// </summary>
    public void BuyButtonFunc() {
        if (index <= StoreRecord.UnlockedWeapon)//---- you get to buy if it is unlocked
        {
            if (GameRecord.CollectedCoins >= 6000)//------if you have required amount of coins you can buy it
            {
                StoreRecord.Ak47Bought = 1;
                GameRecord.CollectedCoins -= 6000;
                // Same button state as the bought-but-not-equipped branch of Awake, so the screen
                // matches what reopening it would show.
                EquipedButton.gameObject.SetActive(false);
                EquipButton.gameObject.SetActive(true);
                BuyButton.gameObject.SetActive(false);

            } else//------if you dont have required amount of coins you cant buy it
            {
                Debug.Log("Sorry!! Insufficient Coins");

            }
        } else//--------- you cant buy it if it is locked
        {
            Debug.Log("Sorry!! Weapon is locked");

        }

    }

    /// <summary>
    /// Makes this slot the equipped gun in StoreRecord. Buy needs no change because it is already
    /// hidden whenever Equip is visible, and the Equiped button is disabled so it cannot be pressed
    /// a second time.
    /// </summary>
    public void EquipButtonFunc() {
        Debug.Log("Now you have equiped Ak47");
        StoreRecord.EquipedGun = index;
        EquipedButton.gameObject.SetActive(true);
        EquipButton.gameObject.SetActive(false);
        EquipedButton.interactable = false;
    }

    public void BackButton() {
        _refsoundManager.PlayBtnSound();
        // Returns to the general store screen, leaving the purchase state in StoreRecord as it is.
        GameObject tempObj = Instantiate(Resources.Load("StoreMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
    public void UpgradeButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("UpgradeAk47Menu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
    public void BuyBulletsFunction() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("BuyBulletsAk47"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
}
