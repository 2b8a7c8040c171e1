/*
 * Runs the weapon shop panel. The player picks one of five weapons, can buy, equip or buy bullets
 * for it, and can upgrade six stats in steps whose prices come from per-weapon tier tables.
 * Selection, ownership, equip state and saved slider values live in static StoreRecord fields, and
 * coins and tier counters live in GameRecord, so they outlast this panel, which destroys itself
 * whenever it switches menus. Awake picks the weapon from StoreRecord.WeaponClicked, and the
 * matching selection method shows its picture and hands off to a swap method that lays out the
 * buttons and loads the sliders. An upgrade takes two clicks: a stat button prices it, previews it
 * on the sliders and sets a flag, then YesUpgradeButtonFunc charges and saves it or
 * NoUpgradeButtonFunc rolls it back.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// None of the public UI fields are assigned anywhere in this class, so they must already reference
/// scene objects before Awake runs. The private fields hold only the state of a pending upgrade;
/// everything that has to outlive the panel is written to StoreRecord or GameRecord.
/// </summary>
public class GunsManager : MonoBehaviour
{

    #region private member variables

    /// <summary>
    /// Looked up by tag in Start, which Unity runs after Awake, so this is still null while Awake
    /// runs. The methods Awake calls never touch it, but a sound-playing method called before Start
    /// would dereference null.
    /// </summary>
    private SoundManager _refsoundManager;

    #endregion

    #region public variables

    /// <summary>
    /// Set by BuyButtonFunc to the level requirement of the weapon the player tried to buy, and
    /// shown inside WeaponLockedPopUp.
    /// </summary>
    public Text WeaponLockedDetails_text;

    /// <summary>
    /// Shows the price the player could not afford. Each stat button writes it just before opening
    /// NotEnoughtCoinsPopUp.
    /// </summary>
    public Text UpgradationPrice_text;

    // Flags for confirm menu
    private bool DamageClicked_flag;
    /// <summary>
    /// Each *Clicked_flag records which stat button opened the confirm popup. YesUpgradeButtonFunc
    /// tests them in the order damage, range, clip size, reload, zoom, stability, acts on the first
    /// one that is set, and clears it. NoUpgradeButtonFunc clears all of them.
    /// </summary>
    private bool RangeClicked_flag;
    private bool ReloadClicked_flag;
    private bool ZoomClicked_flag;
    private bool StabilityClicked_flag;
    private bool ClipSizeClicked_flag;


    /// <summary>
    /// Opened instead of pricing an upgrade when the stat's main slider has already reached its
    /// maxValue. OkButtonMaxedOut closes it.
    /// </summary>
    public Image MaxedOut;
    public Image WeaponLockedPopUp;
    /// <summary>
    /// Btns, img, BtnImages, UpgradeBtns and both slider arrays are indexed by weapon number (1–5)
    /// or stat number (1–6). Every loop here starts at 1, so element 0 of each array is never read
    /// or changed by this class.
    /// </summary>
    public Button[] Btns;
    public Image[] img;
    public Image ZoomImage;

    /// <summary>
    /// Price of the upgrade waiting for confirmation. The stat buttons write it,
    /// YesUpgradeButtonFunc reads it, and Yes, No and the not-enough-coins close button reset it to
    /// 0.
    /// </summary>
    private int upgradePrice;
    /// <summary>
    /// Set by InvokingCallFromLevelSelection02Func. Awake opens the upgrade view straight away when
    /// it is true, and upgradeButtonFunc clears it.
    /// </summary>
    private bool InvokingFlag;

    /// <summary>
    /// Set only when a clip-size upgrade is previewed. UpdateMydata consumes it to add one to that
    /// weapon's clip size in GameRecord, and NoUpgradeButtonFunc clears it on cancel.
    /// </summary>
    private bool ClipSizeflag;

    public Image BulletImage;
    public Text TotalBullets;
    public Text GunPriceText;

    /// <summary>
    /// Slot 1 is damage, 2 range, 3 clip size, 4 reload, 5 zoom and 6 body/stability, matching both
    /// the stat buttons and the StoreRecord fields in UpdateMydata. MainSliders show the owned
    /// level. BackSliders hold the companion value that is saved to the Up* fields and set one step
    /// ahead during a preview.
    /// </summary>
    public Slider[] MainSliders;
    public Slider[] BackSliders;
    /// <summary>
    /// Stat upgrade buttons. Awake hides them and upgradeButtonFunc shows them, so they are visible
    /// only in the upgrade view.
    /// </summary>
    public Button[] UpgradeBtns;
    public Button BackfromUpgrade;
    public Button BuyButton;
    public Button EquipedButton;
    public Button EquipButton;
    public Text BuyItNow;
    public Button UpgradeButton;

    public Button BuyBulletsButton;

    /// <summary>
    /// One image per weapon. The upgrade view shows only the selected weapon's image. It is looped
    /// with Btns.Length, so it needs at least as many entries as Btns.
    /// </summary>
    public Image[] BtnImages;
    /// <summary>
    /// Confirm popup opened by a stat button after a successful price check. Yes and No close it.
    /// </summary>
    public Image UpgradePopUp;
    
    public Image NotEnoughtCoinsPopUp;
    #endregion
    #region public member API's


    #endregion

    // Use this for initialization
    private static int[] arrOfCost = new int[6];
    /// <summary>
    /// Resets the confirm flags, which are already false on a new component, and fetches the
    /// SoundManager by tag. Unity runs Start after Awake, so Awake's selection work is finished
    /// before the sound reference exists.
    /// </summary>
    void Start()
    {
        DamageClicked_flag = false;
        RangeClicked_flag = false;
        ReloadClicked_flag = false;
        ZoomClicked_flag = false;
        StabilityClicked_flag = false;
        ClipSizeClicked_flag = false;

        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
    }


    /// <summary>
    /// Builds the panel from static state each time this component awakes. Any state held in this
    /// object's fields from an earlier panel was lost when that panel destroyed itself.
    /// </summary>
    void Awake()
    {
        // Lets another menu ask for the upgrade view instead of the normal weapon view. Because
        // this runs first, the hiding and selection steps below still run after upgradeButtonFunc
        // and can re-show controls that it hid.
        if (InvokingFlag)
        {
            upgradeButtonFunc();
        }

        // The upgrade buttons stay hidden until upgradeButtonFunc shows them. Element 0 is
        // skipped, as everywhere else in this class.
        for(int i = 1; i < UpgradeBtns.Length; i++)
        {
            UpgradeBtns[i].gameObject.SetActive(false);
        }
        // BuyButton starts hidden, and the swap method chosen below shows it again only for a
        // weapon that is not bought.
        BuyButton.gameObject.SetActive(false);
        BackfromUpgrade.gameObject.SetActive(false);

        // The static cost table is refilled from StoreRecord on every Awake, so each open picks up
        // the current costs. Slot 0 is never written and stays 0. Because the array is static,
        // every instance shares this one table.
        arrOfCost[1] = StoreRecord.Weapon1Cost;
        arrOfCost[2] = StoreRecord.Weapon2Cost;
        arrOfCost[3] = StoreRecord.Weapon3Cost;
        arrOfCost[4] = StoreRecord.Weapon4Cost;
        arrOfCost[5] = StoreRecord.Weapon5Cost;

        // All weapon pictures start hidden, and the selection method below shows exactly one of
        // them.
        img[1].gameObject.SetActive(false);
        img[2].gameObject.SetActive(false);
        img[3].gameObject.SetActive(false);
        img[4].gameObject.SetActive(false);
        img[5].gameObject.SetActive(false);

        // Reopens the last weapon the player clicked. If WeaponClicked is outside 1–5, no branch
        // runs: no picture is shown and the sliders keep their scene values.
        if (StoreRecord.WeaponClicked == 1)
        {
            PistolFunction(1);
        }
        else if (StoreRecord.WeaponClicked == 2)
        {
            SniperFunction(2);
        }
        else if (StoreRecord.WeaponClicked == 3)
        {
            MiniGunFunction(3);
        }
        else if (StoreRecord.WeaponClicked == 4)
        {
            Ak47Function(4);
        }
        else if (StoreRecord.WeaponClicked == 5)
        {
            BazukaFunction(5);
        }

        // All four popups start closed, whatever state they were saved in within the prefab.
        UpgradePopUp.gameObject.SetActive(false);
        MaxedOut.gameObject.SetActive(false);
        WeaponLockedPopUp.gameObject.SetActive(false);
        NotEnoughtCoinsPopUp.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    #region for sliding purpose

    /// <summary>
    /// Selects weapon 1. It hides every picture, shows img[index], and records the choice in
    /// StoreRecord.WeaponClicked, which every later button reads and which survives a reopen. It
    /// then shows the cost and bullet count, and PistolSwapFunc sets the buttons and sliders. The
    /// bullet count is set here because PistolSwapFunc, unlike the other swap methods, never writes
    /// TotalBullets.
    /// </summary>
    public void PistolFunction(int index)
    {
        for (int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }
        img[index].gameObject.SetActive(true);
        StoreRecord.WeaponClicked = index;
        // Reads the shared static table that Awake filled. Example: if StoreRecord.Weapon1Cost is
        // 0, the price text shows "0".
        GunPriceText.text = arrOfCost[index].ToString();

        BulletImage.gameObject.SetActive(true);
        TotalBullets.text = StoreRecord.PistolBulletsCount.ToString();

        PistolSwapFunc(index);
    }
    /// <summary>
    /// Same steps as PistolFunction for weapon 2, except that the bullet icon and count are left to
    /// SniperSwapFunc, which hides them when the weapon is not bought.
    /// </summary>
    public void SniperFunction(int index)
    {
        for(int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }
        img[index].gameObject.SetActive(true);
        StoreRecord.WeaponClicked = index;
        GunPriceText.text = arrOfCost[index].ToString();
        

        SniperSwapFunc(index);
    }
    /// <summary>
    /// Selection for weapon 3. It records the choice, shows the matching picture and price, then
    /// lets MiniGunSwapFunc decide the buttons, bullets and sliders.
    /// </summary>
    public void MiniGunFunction(int index)
    {
        for(int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }
        img[index].gameObject.SetActive(true);
        StoreRecord.WeaponClicked = index;
        GunPriceText.text = arrOfCost[index].ToString();
       
        MiniGunSwapFunc(index);
    }
    /// <summary>
    /// Selection for weapon 4. It follows the same order as the other selectors, handing off to
    /// Ak47SwapFunc.
    /// </summary>
    public void Ak47Function(int index)
    {
        for(int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }
        img[index].gameObject.SetActive(true);
        StoreRecord.WeaponClicked = index;
        GunPriceText.text = arrOfCost[index].ToString();

        Ak47SwapFunc(index);
    }
    /// <summary>
    /// Selection for weapon 5. It follows the same order as the other selectors, handing off to
    /// BazukaSwapFunc.
    /// </summary>
    public void BazukaFunction(int index)
    {
        for(int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }
        img[index].gameObject.SetActive(true);
        StoreRecord.WeaponClicked = index;
        GunPriceText.text = arrOfCost[index].ToString();

        BazukaSwapFunc(index);
    }

    #endregion


    /// <summary>
    /// Leaves the shop. It loads the MainMenu prefab from Resources, puts it under the object named
    /// Canvas, sets its local position to (1,1,1) and its scale to one, then destroys this panel.
    /// Assigning transform.parent keeps the world position, so localPosition and localScale are set
    /// after parenting to place it inside the canvas.
    /// </summary>
    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject backButton = Instantiate(Resources.Load("MainMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;

        backButton.transform.parent = GameObject.Find("Canvas").transform;
        backButton.GetComponent<RectTransform>().localPosition = new Vector3(1.0f, 1.0f, 1.0f);
        backButton.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

        // Anything not stored in StoreRecord or GameRecord, such as a pending price or flag, is
        // discarded with this object.
        Destroy(this.gameObject);
    }

    // Func for swapping 
    public void Ak47SwapFunc(int index)
    {
        // Three states decide the buttons. The equipped gun shows a disabled Equipped button. A
        // bought gun shows Equip. Anything else shows Buy, with upgrade, bullets and the bullet
        // icon hidden. Example: EquipedGun 2, Ak47Bought 1 and index 4 take the second branch,
        // showing Equip and the count from Ak47BulletsCount.
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            // Disabled so that pressing the already-equipped weapon does nothing.
            EquipedButton.interactable = false;

            UpgradeButton.gameObject.SetActive(true);
            BuyBulletsButton.gameObject.SetActive(true);

            BulletImage.gameObject.SetActive(true);
            TotalBullets.text = StoreRecord.Ak47BulletsCount.ToString();
        }
        else if (StoreRecord.Ak47Bought == 1 && index != StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);

            UpgradeButton.gameObject.SetActive(true);
            BuyBulletsButton.gameObject.SetActive(true);

            BulletImage.gameObject.SetActive(true);
            TotalBullets.text = StoreRecord.Ak47BulletsCount.ToString();
        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(true);

            UpgradeButton.gameObject.SetActive(false);
            BuyBulletsButton.gameObject.SetActive(false);

            BulletImage.gameObject.SetActive(false);
        }

        // In every state, the zoom picture is shown and the sliders are reloaded from this
        // weapon's saved values, which drops any preview still on them.
        ZoomImage.gameObject.SetActive(true);
        UpdateMySlidersOnAwake(index);
    }

    public void MiniGunSwapFunc(int index)
    {
        // Same three-state layout as Ak47SwapFunc, driven by MiniGunBought and
        // MiniGunBulletsCount.
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;

            UpgradeButton.gameObject.SetActive(true);
            BuyBulletsButton.gameObject.SetActive(true);

            BulletImage.gameObject.SetActive(true);
            TotalBullets.text = StoreRecord.MiniGunBulletsCount.ToString();
        }
        else if (StoreRecord.MiniGunBought == 1 && index != StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);

            UpgradeButton.gameObject.SetActive(true);
            BuyBulletsButton.gameObject.SetActive(true);

            BulletImage.gameObject.SetActive(true);
            TotalBullets.text = StoreRecord.MiniGunBulletsCount.ToString();
        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(true);

            UpgradeButton.gameObject.SetActive(false);
            BuyBulletsButton.gameObject.SetActive(false);

            BulletImage.gameObject.SetActive(false);
        }

        ZoomImage.gameObject.SetActive(true);
        UpdateMySlidersOnAwake(index);
    }
    public void SniperSwapFunc(int index)
    {
        // Same three-state layout as Ak47SwapFunc, driven by sniperBought and SniperBulletsCount.
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;

            UpgradeButton.gameObject.SetActive(true);
            BuyBulletsButton.gameObject.SetActive(true);

            BulletImage.gameObject.SetActive(true);
            TotalBullets.text = StoreRecord.SniperBulletsCount.ToString();
        }
        else if (StoreRecord.sniperBought == 1 && index != StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);

            UpgradeButton.gameObject.SetActive(true);
            BuyBulletsButton.gameObject.SetActive(true);

            BulletImage.gameObject.SetActive(true);
            TotalBullets.text = StoreRecord.SniperBulletsCount.ToString();
        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(true);

            UpgradeButton.gameObject.SetActive(false);
            BuyBulletsButton.gameObject.SetActive(false);

            BulletImage.gameObject.SetActive(false);
        }

        ZoomImage.gameObject.SetActive(true);
        UpdateMySlidersOnAwake(index);
    }
    public void BazukaSwapFunc(int index)
    {
        // Same three-state layout as Ak47SwapFunc, driven by BazukaBought and BazukaBulletsCount.
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;

            UpgradeButton.gameObject.SetActive(true);
            BuyBulletsButton.gameObject.SetActive(true);

            BulletImage.gameObject.SetActive(true);
            TotalBullets.text = StoreRecord.BazukaBulletsCount.ToString();
        }
        else if (StoreRecord.BazukaBought == 1 && index != StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);

            UpgradeButton.gameObject.SetActive(true);
            BuyBulletsButton.gameObject.SetActive(true);

            BulletImage.gameObject.SetActive(true);
            TotalBullets.text = StoreRecord.BazukaBulletsCount.ToString();
        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(true);

            UpgradeButton.gameObject.SetActive(false);
            BuyBulletsButton.gameObject.SetActive(false);

            BulletImage.gameObject.SetActive(false);
        }

        ZoomImage.gameObject.SetActive(true);
        UpdateMySlidersOnAwake(index);
    }
    // Swap menu for Pistol case
    public void PistolSwapFunc(int index)
    {
       
        // Has only two states. No Bought flag is checked, so the pistol is treated as owned: when
        // it is not equipped, Equip, upgrade and bullets are offered and Buy stays hidden. The
        // bullet icon and count are left as PistolFunction set them just before.
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;

            UpgradeButton.gameObject.SetActive(true);
            BuyBulletsButton.gameObject.SetActive(true);


        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);

            UpgradeButton.gameObject.SetActive(true);
            BuyBulletsButton.gameObject.SetActive(true);

        }

        ZoomImage.gameObject.SetActive(true);

        UpdateMySlidersOnAwake(index);
    }

    /// <summary>
    /// Buys the selected weapon when its number does not exceed StoreRecord.UnlockedWeapon and the
    /// coins cover arrOfCost; otherwise it opens the locked popup. Example: UnlockedWeapon 3, 5000
    /// coins and arrOfCost[3] = 4000 set MiniGunBought to 1, drop the coins to 1000, and show Equip
    /// and the upgrade controls. Clicking weapon 4 with the same unlock opens the locked popup
    /// instead.
    /// </summary>
    public void BuyButtonFunc()
    {
        if (StoreRecord.WeaponClicked <= StoreRecord.UnlockedWeapon)
        {
            if (GameRecord.CollectedCoins >= arrOfCost[StoreRecord.WeaponClicked])
            {
                if (StoreRecord.WeaponClicked == 2)
                {
                    StoreRecord.sniperBought = 1;
                }
                else if (StoreRecord.WeaponClicked == 3)
                {
                    StoreRecord.MiniGunBought = 1;
                }
                else if (StoreRecord.WeaponClicked == 4)
                {
                    StoreRecord.Ak47Bought = 1;
                }
                else if (StoreRecord.WeaponClicked == 5)
                {
                    StoreRecord.BazukaBought = 1;
                }


                // The deduction happens in the same call as setting the Bought flag. The buttons
                // then switch to the bought-but-not-equipped layout, matching the second branch of
                // the swap methods.
                GameRecord.CollectedCoins -= arrOfCost[StoreRecord.WeaponClicked];
                EquipedButton.gameObject.SetActive(false);
                EquipButton.gameObject.SetActive(true);
                BuyButton.gameObject.SetActive(false);

                UpgradeButton.gameObject.SetActive(true);

                BuyBulletsButton.gameObject.SetActive(true);
                BulletImage.gameObject.SetActive(true);
                // The bullet count is refreshed for the new owner, because the swap method hid the
                // icon while the weapon was unbought.
                if (StoreRecord.WeaponClicked == 2)
                {
                    TotalBullets.text = StoreRecord.SniperBulletsCount.ToString();
                }
                else if (StoreRecord.WeaponClicked == 3)
                {
                    TotalBullets.text = StoreRecord.MiniGunBulletsCount.ToString();
                }
                else if (StoreRecord.WeaponClicked == 4)
                {
                    TotalBullets.text = StoreRecord.Ak47BulletsCount.ToString();
                }
                else if (StoreRecord.WeaponClicked == 5)
                {
                    TotalBullets.text = StoreRecord.BazukaBulletsCount.ToString();
                }

            }
            else
            {
                // With too few coins, nothing changes and no popup opens; only a log line is
                // written.
                Debug.Log("Sorry!! Insufficient Coins");
            }
        }
        else
        {
          // The popup is shown first and then its text is chosen per weapon. A weapon number
          // without a branch here leaves the text as it was.
          WeaponLockedPopUp.gameObject.SetActive(true);

            if (StoreRecord.WeaponClicked == 2)
            {
                WeaponLockedDetails_text.text = "REACH LEVEL-8 TO UNLOCK THIS WEAPON";
            }else if (StoreRecord.WeaponClicked == 3)
            {
                WeaponLockedDetails_text.text = "REACH LEVEL-14 TO UNLOCK THIS WEAPON";
            }else if (StoreRecord.WeaponClicked == 4)
            {
                WeaponLockedDetails_text.text = "REACH LEVEL-19 TO UNLOCK THIS WEAPON";
            }else if (StoreRecord.WeaponClicked == 5)
            {
                WeaponLockedDetails_text.text = "REACH LEVEL-26 TO UNLOCK THIS WEAPON";
            }
        }
    }

    /// <summary>
    /// Leaves the upgrade view. It builds the prefab loaded as Guns, parents and places it the same
    /// way BackButton does, then destroys this panel. If that prefab carries this component, its
    /// Awake reselects the weapon from StoreRecord.WeaponClicked, because nothing else carries the
    /// choice across.
    /// </summary>
    public void BackfromUpgrademenu()
    {
        _refsoundManager.PlayBtnSound();
        GameObject backButton = Instantiate(Resources.Load("Guns"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;

        backButton.transform.parent = GameObject.Find("Canvas").transform;
        backButton.GetComponent<RectTransform>().localPosition = new Vector3(1.0f, 1.0f, 1.0f);
        backButton.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

        Destroy(this.gameObject);
    }

    /// <summary>
    /// Makes the selected weapon the equipped one and replaces Equip with a disabled Equipped
    /// button. There is no ownership check here; the swap methods show Equip only for the pistol or
    /// for a weapon whose Bought flag is 1.
    /// </summary>
    public void EquipButtonFunc()
    {
        Debug.Log("Now you have equiped weapon  " + StoreRecord.WeaponClicked);

        StoreRecord.EquipedGun = StoreRecord.WeaponClicked;

        EquipedButton.gameObject.SetActive(true);
        EquipButton.gameObject.SetActive(false);

        EquipedButton.interactable = false;

    }

    /// <summary>
    /// Switches to the upgrade view. It shows the stat buttons, hides the weapon tabs and their
    /// images, keeps only the selected weapon's image, and hides the buy, equip, upgrade and bullet
    /// controls. InvokingFlag is cleared first, so the request from
    /// InvokingCallFromLevelSelection02Func is consumed once.
    /// </summary>
    public void upgradeButtonFunc()
    {
        InvokingFlag = false;

        for (int i = 1; i < UpgradeBtns.Length; i++)
        {
            UpgradeBtns[i].gameObject.SetActive(true);

        }

        // BtnImages is indexed within Btns' range here, so it needs at least Btns.Length entries.
        for (int i = 1; i < Btns.Length; i++)
        {
            Btns[i].gameObject.SetActive(false);
            BtnImages[i].gameObject.SetActive(false);
        }

        // Re-shown after the loop so that it is the only weapon image left visible. WeaponClicked
        // has to be a valid BtnImages index.
        BtnImages[StoreRecord.WeaponClicked].gameObject.SetActive(true);

        BuyButton.gameObject.SetActive(false);
        BackfromUpgrade.gameObject.SetActive(true);

        EquipedButton.gameObject.SetActive(false);
        EquipButton.gameObject.SetActive(false);
        BuyButton.gameObject.SetActive(false);

        UpgradeButton.gameObject.SetActive(false);
        BuyBulletsButton.gameObject.SetActive(false);

        BulletImage.gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the bullet shop prefab for the selected weapon, placed under Canvas like the main menu
    /// in BackButton, then destroys this panel. If WeaponClicked is outside 1–5, no branch runs, no
    /// sound plays and the panel stays.
    /// </summary>
    public void BuybulletsFunc()
    {
        if (StoreRecord.WeaponClicked == 1)
        {
            _refsoundManager.PlayBtnSound();
            GameObject menu = Instantiate(Resources.Load("BuyBulletsPistol"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;

            menu.transform.parent = GameObject.Find("Canvas").transform;
            menu.GetComponent<RectTransform>().localPosition = new Vector3(1.0f, 1.0f, 1.0f);
            menu.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

            Destroy(this.gameObject);
        }else if (StoreRecord.WeaponClicked == 2)
        {
            _refsoundManager.PlayBtnSound();
            GameObject menu = Instantiate(Resources.Load("BuyBulletsSniper"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;

            menu.transform.parent = GameObject.Find("Canvas").transform;
            menu.GetComponent<RectTransform>().localPosition = new Vector3(1.0f, 1.0f, 1.0f);
            menu.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

            Destroy(this.gameObject);
        }else if (StoreRecord.WeaponClicked == 3)
        {
            _refsoundManager.PlayBtnSound();
            GameObject menu = Instantiate(Resources.Load("BuyBulletsMiniGun"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;

            menu.transform.parent = GameObject.Find("Canvas").transform;
            menu.GetComponent<RectTransform>().localPosition = new Vector3(1.0f, 1.0f, 1.0f);
            menu.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

            Destroy(this.gameObject);
        }else if (StoreRecord.WeaponClicked == 4)
        {
            _refsoundManager.PlayBtnSound();
            GameObject menu = Instantiate(Resources.Load("BuyBulletsAk47"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;

            menu.transform.parent = GameObject.Find("Canvas").transform;
            menu.GetComponent<RectTransform>().localPosition = new Vector3(1.0f, 1.0f, 1.0f);
            menu.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

            Destroy(this.gameObject);
        }else if (StoreRecord.WeaponClicked == 5)
        {
            _refsoundManager.PlayBtnSound();
            GameObject menu = Instantiate(Resources.Load("BuyBulletsBazuka"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;

            menu.transform.parent = GameObject.Find("Canvas").transform;
            menu.GetComponent<RectTransform>().localPosition = new Vector3(1.0f, 1.0f, 1.0f);
            menu.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Closes the maxed-out notice. No price or flag was set on that path, so there is nothing else
    /// to reset.
    /// </summary>
    public void OkButtonMaxedOut()
    {
        MaxedOut.gameObject.SetActive(false);
    }

    /// <summary>
    /// First click of a damage upgrade. If slider 1 is at its max, it shows MaxedOut. Otherwise it
    /// prices the next tier from the weapon's damage counter, then either opens the
    /// not-enough-coins popup with that price or previews the upgrade and opens the confirm popup.
    /// No coins are taken here.
    /// </summary>
    public void DamageButton()
    {
        _refsoundManager.PlayBtnSound();
        if (MainSliders[1].value >= MainSliders[1].maxValue)
        {
            MaxedOut.gameObject.SetActive(true);
        }
        else
        {
            //-----------------to find upgradation price------------

            if (StoreRecord.WeaponClicked == 1)
            {
                 // Counters 1–6 each pick a fixed price, and any other value, including 0 or 7 and
                 // above, falls to the last price. Example: Damage_1_counter 3 gives 1800, and a
                 // counter of 9 gives 4000.
                 if (GameRecord.Damage_1_counter == 1)
                {
                    upgradePrice = 800;
                }
                else if (GameRecord.Damage_1_counter == 2)
                {
                    upgradePrice = 1200;
                }
                else if (GameRecord.Damage_1_counter == 3)
                {
                    upgradePrice = 1800;
                }
                else if (GameRecord.Damage_1_counter == 4)
                {
                    upgradePrice = 2400;
                }
                else if (GameRecord.Damage_1_counter == 5)
                {
                    upgradePrice = 2800;
                }
                else if(GameRecord.Damage_1_counter == 6)
                {
                    upgradePrice = 3500;
                }
                else
                {
                    upgradePrice = 4000;
                }
            }
            else if (StoreRecord.WeaponClicked == 2)
            {
                // Weapon 2's table sits above weapon 1's at every tier. Example: Damage_2_counter
                // 2 gives 1400, where weapon 1 would give 1200.
                if (GameRecord.Damage_2_counter == 1)
                {
                    upgradePrice = 1000;
                }
                else if (GameRecord.Damage_2_counter == 2)
                {
                    upgradePrice = 1400;
                }
                else if (GameRecord.Damage_2_counter == 3)
                {
                    upgradePrice = 2000;
                }
                else if (GameRecord.Damage_2_counter == 4)
                {
                    upgradePrice = 2600;
                }
                else if (GameRecord.Damage_2_counter == 5)
                {
                    upgradePrice = 3000;
                }
                else if(GameRecord.Damage_2_counter == 6)
                {
                    upgradePrice = 4000;
                }
                else
                {
                    upgradePrice = 4500;
                }
            }
            else if (StoreRecord.WeaponClicked == 3)
            {
                if (GameRecord.Damage_3_counter == 1)
                {
                    upgradePrice = 1200;
                }
                else if (GameRecord.Damage_3_counter == 2)
                {
                    upgradePrice = 1600;
                }
                else if (GameRecord.Damage_3_counter == 3)
                {
                    upgradePrice = 2250;
                }
                else if (GameRecord.Damage_3_counter == 4)
                {
                    upgradePrice = 2700;
                }
                else if (GameRecord.Damage_3_counter == 5)
                {
                    upgradePrice = 2800;
                }
                else if(GameRecord.Damage_3_counter == 6)
                {
                    upgradePrice = 3500;
                }
                else
                {
                    upgradePrice = 4500;
                }
            }
            else if (StoreRecord.WeaponClicked == 4)
            {
                if (GameRecord.Damage_4_counter == 1)
                {
                    upgradePrice = 1250;
                }
                else if (GameRecord.Damage_4_counter == 2)
                {
                    upgradePrice = 1550;
                }
                else if (GameRecord.Damage_4_counter == 3)
                {
                    upgradePrice = 1950;
                }
                else if (GameRecord.Damage_4_counter == 4)
                {
                    upgradePrice = 2750;
                }
                else if (GameRecord.Damage_4_counter == 5)
                {
                    upgradePrice = 3000;
                }
                else if(GameRecord.Damage_4_counter == 6)
                {
                    upgradePrice = 4000;
                }
                else
                {
                    upgradePrice = 5000;
                }
            }
            else if (StoreRecord.WeaponClicked == 5)
            {
                if (GameRecord.Damage_5_counter == 1)
                {
                    upgradePrice = 1450;
                }
                else if (GameRecord.Damage_5_counter == 2)
                {
                    upgradePrice = 1850;
                }
                else if (GameRecord.Damage_5_counter == 3)
                {
                    upgradePrice = 2230;
                }
                else if (GameRecord.Damage_5_counter == 4)
                {
                    upgradePrice = 2600;
                }
                else if (GameRecord.Damage_5_counter == 5)
                {
                    upgradePrice = 3000;
                }
                else if(GameRecord.Damage_5_counter == 6)
                {
                    upgradePrice = 3700;
                }
                else
                {
                    upgradePrice = 5000;
                }
            }
            // If WeaponClicked is outside 1–5, no table ran and upgradePrice keeps its last value,
            // which is 0 after any Yes, No or close.
            if(GameRecord.CollectedCoins < upgradePrice)
            {
                UpgradationPrice_text.text = "PRICE: " + upgradePrice.ToString();
                NotEnoughtCoinsPopUp.gameObject.SetActive(true);
            }
            else
            {
                // Preview: the main slider moves up one step of 10 and the back slider is set 10
                // beyond the new value. Example: main 30 becomes 40 and back becomes 50. Unity
                // clamps a slider value to its range, so a main of 95 with maxValue 100 ends at
                // 100.
                MainSliders[1].value += 10.0f;
                BackSliders[1].value = MainSliders[1].value + 10.0f;
                BuyItNow.text = upgradePrice.ToString();
                
                // Tells YesUpgradeButtonFunc which counter to raise. The preview stays on the
                // sliders until Yes saves it or No reloads the saved values.
                DamageClicked_flag = true;
                UpgradePopUp.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same two-step flow as DamageButton for slider 2, priced from the weapon's Range counter,
    /// with RangeClicked_flag marking the pending stat.
    /// </summary>
    public void RangeButton()
    {
        _refsoundManager.PlayBtnSound();
        if (MainSliders[2].value >= MainSliders[2].maxValue)
        {
            MaxedOut.gameObject.SetActive(true);
        }
        else
        {
            if (StoreRecord.WeaponClicked == 1)
            {
                // Range_1_counter 1 gives 700 and 6 gives 3000; any other value gives 3500.
                if (GameRecord.Range_1_counter == 1)
                {
                    upgradePrice = 700;
                }
                else if (GameRecord.Range_1_counter == 2)
                {
                    upgradePrice = 1100;
                }
                else if (GameRecord.Range_1_counter == 3)
                {
                    upgradePrice = 1500;
                }
                else if (GameRecord.Range_1_counter == 4)
                {
                    upgradePrice = 2200;
                }
                else if (GameRecord.Range_1_counter == 5)
                {
                    upgradePrice = 2500;
                }
                else if(GameRecord.Range_1_counter == 6)
                {
                    upgradePrice = 3000;
                }
                else
                {
                    upgradePrice = 3500;
                }
            }else if (StoreRecord.WeaponClicked == 2)
            {
                // Example: Range_2_counter 4 gives 2200, and a counter of 0 falls to 3700.
                if (GameRecord.Range_2_counter == 1)
                {
                    upgradePrice = 1150;
                }
                else if (GameRecord.Range_2_counter == 2)
                {
                    upgradePrice = 1450;
                }
                else if (GameRecord.Range_2_counter == 3)
                {
                    upgradePrice = 1850;
                }
                else if (GameRecord.Range_2_counter == 4)
                {
                    upgradePrice = 2200;
                }
                else if (GameRecord.Range_2_counter == 5)
                {
                    upgradePrice = 2700;
                }
                else if (GameRecord.Range_2_counter == 6)
                {
                    upgradePrice = 3200;
                }
                else
                {
                    upgradePrice = 3700;
                }
            }else if (StoreRecord.WeaponClicked == 3)
            {
                if (GameRecord.Range_3_counter == 1)
                {
                    upgradePrice = 1250;
                }
                else if (GameRecord.Range_3_counter == 2)
                {
                    upgradePrice = 1550;
                }
                else if (GameRecord.Range_3_counter == 3)
                {
                    upgradePrice = 1950;
                }
                else if (GameRecord.Range_3_counter == 4)
                {
                    upgradePrice = 2300;
                }
                else if (GameRecord.Range_3_counter == 5)
                {
                    upgradePrice = 2900;
                }
                else if (GameRecord.Range_3_counter == 6)
                {
                    upgradePrice = 3900;
                }
                else
                {
                    upgradePrice = 4700;
                }
            }else if (StoreRecord.WeaponClicked == 4)
            {
                if (GameRecord.Range_4_counter == 1)
                {
                    upgradePrice = 1250;
                }
                else if (GameRecord.Range_4_counter == 2)
                {
                    upgradePrice = 1550;
                }
                else if (GameRecord.Range_4_counter == 3)
                {
                    upgradePrice = 1950;
                }
                else if (GameRecord.Range_4_counter == 4)
                {
                    upgradePrice = 2750;
                }
                else if (GameRecord.Range_4_counter == 5)
                {
                    upgradePrice = 3000;
                }
                else if (GameRecord.Range_4_counter == 6)
                {
                    upgradePrice = 4000;
                }
                else
                {
                    upgradePrice = 5000;
                }
            }else if (StoreRecord.WeaponClicked == 5)
            {
                if (GameRecord.Range_5_counter == 1)
                {
                    upgradePrice = 1450;
                }
                else if (GameRecord.Range_5_counter == 2)
                {
                    upgradePrice = 1850;
                }
                else if (GameRecord.Range_5_counter == 3)
                {
                    upgradePrice = 2230;
                }
                else if (GameRecord.Range_5_counter == 4)
                {
                    upgradePrice = 2900;
                }
                else if (GameRecord.Range_5_counter == 5)
                {
                    upgradePrice = 3200;
                }
                else if (GameRecord.Range_5_counter == 6)
                {
                    upgradePrice = 4200;
                }
                else
                {
                    upgradePrice = 5200;
                }
            }
            if(GameRecord.CollectedCoins < upgradePrice)
            {
                UpgradationPrice_text.text = "PRICE: " + upgradePrice.ToString();
                NotEnoughtCoinsPopUp.gameObject.SetActive(true);
            }
            else
            {
                // Same preview step as the other stats: main plus 10, and back 10 above the new
                // main.
                MainSliders[2].value += 10.0f;
                BackSliders[2].value = MainSliders[2].value + 10.0f;

                BuyItNow.text = upgradePrice.ToString();
                RangeClicked_flag = true;
                UpgradePopUp.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same flow for slider 3, priced from the ClipSize counters. A preview also sets ClipSizeflag,
    /// so confirming adds one to the weapon's clip size in GameRecord on top of raising the tier
    /// counter.
    /// </summary>
    public void ClipSizeButton()
    {
        _refsoundManager.PlayBtnSound();
        if (GameRecord.CollectedCoins < upgradePrice)
        {
            NotEnoughtCoinsPopUp.gameObject.SetActive(true);
        }

        if (MainSliders[3].value >= MainSliders[3].maxValue)
        {
            MaxedOut.gameObject.SetActive(true);
        }
        else
        {
            if (StoreRecord.WeaponClicked == 1)
            {
                // ClipSize_1_counter 2 gives 1300; values outside 1–6 give 4000.
                if (GameRecord.ClipSize_1_counter == 1)
                {
                    upgradePrice = 900;
                }
                else if (GameRecord.ClipSize_1_counter == 2)
                {
                    upgradePrice = 1300;
                }
                else if (GameRecord.ClipSize_1_counter == 3)
                {
                    upgradePrice = 1800;
                }
                else if (GameRecord.ClipSize_1_counter == 4)
                {
                    upgradePrice = 2500;
                }
                else if (GameRecord.ClipSize_1_counter == 5)
                {
                    upgradePrice = 2800;
                }
                else if(GameRecord.ClipSize_1_counter == 6)
                {
                    upgradePrice = 3700;
                }
                else
                {
                    upgradePrice = 4000;
                }
            }
            else if (StoreRecord.WeaponClicked == 2)
            {
                if (GameRecord.ClipSize_2_counter == 1)
                {
                    upgradePrice = 1170;
                }
                else if (GameRecord.ClipSize_2_counter == 2)
                {
                    upgradePrice = 1570;
                }
                else if (GameRecord.ClipSize_2_counter == 3)
                {
                    upgradePrice = 1780;
                }
                else if (GameRecord.ClipSize_2_counter == 4)
                {
                    upgradePrice = 2275;
                }
                else if (GameRecord.ClipSize_2_counter == 5)
                {
                    upgradePrice = 2995;
                }
                else if (GameRecord.ClipSize_2_counter == 6)
                {
                    upgradePrice = 3150;
                }
                else
                {
                    upgradePrice = 3420;
                }
            }else if (StoreRecord.WeaponClicked == 3)
            {
                if (GameRecord.ClipSize_3_counter == 1)
                {
                    upgradePrice = 1275;
                }
                else if (GameRecord.ClipSize_3_counter == 2)
                {
                    upgradePrice = 1575;
                }
                else if (GameRecord.ClipSize_3_counter == 3)
                {
                    upgradePrice = 1975;
                }
                else if (GameRecord.ClipSize_3_counter == 4)
                {
                    upgradePrice = 2375;
                }
                else if (GameRecord.ClipSize_3_counter == 5)
                {
                    upgradePrice = 2975;
                }
                else if (GameRecord.ClipSize_3_counter == 6)
                {
                    upgradePrice = 3975;
                }
                else
                {
                    upgradePrice = 4775;
                }
            }else if (StoreRecord.WeaponClicked == 4)
            {
                if (GameRecord.ClipSize_4_counter == 1)
                {
                    upgradePrice = 1275;
                }
                else if (GameRecord.ClipSize_4_counter == 2)
                {
                    upgradePrice = 1575;
                }
                else if (GameRecord.ClipSize_4_counter == 3)
                {
                    upgradePrice = 1975;
                }
                else if (GameRecord.ClipSize_4_counter == 4)
                {
                    upgradePrice = 2775;
                }
                else if (GameRecord.ClipSize_4_counter == 5)
                {
                    upgradePrice = 3075;
                }
                else if (GameRecord.ClipSize_4_counter == 6)
                {
                    upgradePrice = 4075;
                }
                else
                {
                    upgradePrice = 5075;
                }
            }else if (StoreRecord.WeaponClicked == 5)
            {
                if (GameRecord.ClipSize_5_counter == 1)
                {
                    upgradePrice = 1485;
                }
                else if (GameRecord.ClipSize_5_counter == 2)
                {
                    upgradePrice = 1885;
                }
                else if (GameRecord.ClipSize_5_counter == 3)
                {
                    upgradePrice = 2285;
                }
                else if (GameRecord.ClipSize_5_counter == 4)
                {
                    upgradePrice = 2985;
                }
                else if (GameRecord.ClipSize_5_counter == 5)
                {
                    upgradePrice = 3285;
                }
                else if (GameRecord.ClipSize_5_counter == 6)
                {
                    upgradePrice = 4285;
                }
                else
                {
                    upgradePrice = 5285;
                }
            }
            if(GameRecord.CollectedCoins < upgradePrice)
            {
                UpgradationPrice_text.text = "PRICE: " + upgradePrice.ToString();
                NotEnoughtCoinsPopUp.gameObject.SetActive(true);
            }else
            {
                // Example preview: main 20 becomes 30 and back becomes 40.
                MainSliders[3].value += 10.0f;
                BackSliders[3].value = MainSliders[3].value + 10.0f;
                // A second flag alongside ClipSizeClicked_flag. YesUpgradeButtonFunc clears
                // ClipSizeClicked_flag before UpdateMydata runs, and UpdateMydata reads this one.
                ClipSizeflag = true;
                BuyItNow.text = upgradePrice.ToString();
                ClipSizeClicked_flag = true;
                UpgradePopUp.gameObject.SetActive(true);
            }
           
        }
    }

    /// <summary>
    /// Same flow for slider 4, priced from the Reload counters, with ReloadClicked_flag marking the
    /// pending stat.
    /// </summary>
    public void ReloadButton()
    {
        _refsoundManager.PlayBtnSound();
        if (GameRecord.CollectedCoins < upgradePrice)
        {
            NotEnoughtCoinsPopUp.gameObject.SetActive(true);
        }
        if (MainSliders[4].value >= MainSliders[4].maxValue)
        {
            MaxedOut.gameObject.SetActive(true);
        }
        else
        {
            if (StoreRecord.WeaponClicked == 1)
            {
              // Reload_1_counter 3 gives 1875; values outside 1–6 give 4000.
              if (GameRecord.Reload_1_counter == 1)
                {
                    upgradePrice = 650;
                }
                else if (GameRecord.Reload_1_counter == 2)
                {
                    upgradePrice = 1150;
                }
                else if (GameRecord.Reload_1_counter == 3)
                {
                    upgradePrice = 1875;
                }
                else if (GameRecord.Reload_1_counter == 4)
                {
                    upgradePrice = 2450;
                }
                else if (GameRecord.Reload_1_counter == 5)
                {
                    upgradePrice = 2950;
                }
                else if (GameRecord.Reload_1_counter == 6)
                {
                    upgradePrice = 3550;
                }
                else
                {
                    upgradePrice = 4000;
                }
            }
            else if (StoreRecord.WeaponClicked == 2)
            {
                if (GameRecord.Reload_2_counter == 1)
                {
                    upgradePrice = 1150;
                }
                else if (GameRecord.Reload_2_counter == 2)
                {
                    upgradePrice = 1550;
                }
                else if (GameRecord.Reload_2_counter == 3)
                {
                    upgradePrice = 1750;
                }
                else if (GameRecord.Reload_2_counter == 4)
                {
                    upgradePrice = 2255;
                }
                else if (GameRecord.Reload_2_counter == 5)
                {
                    upgradePrice = 2955;
                }
                else if (GameRecord.Reload_2_counter == 6)
                {
                    upgradePrice = 3150;
                }
                else
                {
                    upgradePrice = 3450;
                }
            }else if (StoreRecord.WeaponClicked == 3)
            {
                if (GameRecord.Reload_3_counter == 1)
                {
                    upgradePrice = 1265;
                }
                else if (GameRecord.Reload_3_counter == 2)
                {
                    upgradePrice = 1565;
                }
                else if (GameRecord.Reload_3_counter == 3)
                {
                    upgradePrice = 1965;
                }
                else if (GameRecord.Reload_3_counter == 4)
                {
                    upgradePrice = 2365;
                }
                else if (GameRecord.Reload_3_counter == 5)
                {
                    upgradePrice = 2965;
                }
                else if (GameRecord.Reload_3_counter == 6)
                {
                    upgradePrice = 3965;
                }
                else
                {
                    upgradePrice = 4775;
                }
            }else if (StoreRecord.WeaponClicked == 4)
            {
                if (GameRecord.Reload_4_counter == 1)
                {
                    upgradePrice = 1270;
                }
                else if (GameRecord.Reload_4_counter == 2)
                {
                    upgradePrice = 1570;
                }
                else if (GameRecord.Reload_4_counter == 3)
                {
                    upgradePrice = 1970;
                }
                else if (GameRecord.Reload_4_counter == 4)
                {
                    upgradePrice = 2770;
                }
                else if (GameRecord.Reload_4_counter == 5)
                {
                    upgradePrice = 3070;
                }
                else if (GameRecord.Reload_4_counter == 6)
                {
                    upgradePrice = 4070;
                }
                else
                {
                    upgradePrice = 5070;
                }
            }else if (StoreRecord.WeaponClicked == 5)
            {
                if (GameRecord.Reload_5_counter == 1)
                {
                    upgradePrice = 1480;
                }
                else if (GameRecord.Reload_5_counter == 2)
                {
                    upgradePrice = 1880;
                }
                else if (GameRecord.Reload_5_counter == 3)
                {
                    upgradePrice = 2280;
                }
                else if (GameRecord.Reload_5_counter == 4)
                {
                    upgradePrice = 2980;
                }
                else if (GameRecord.Reload_5_counter == 5)
                {
                    upgradePrice = 3280;
                }
                else if (GameRecord.Reload_5_counter == 6)
                {
                    upgradePrice = 4280;
                }
                else
                {
                    upgradePrice = 5280;
                }
            }
            if(GameRecord.CollectedCoins < upgradePrice)
            {
                UpgradationPrice_text.text = "PRICE: " + upgradePrice.ToString();
                NotEnoughtCoinsPopUp.gameObject.SetActive(true);
            }else
            {
                // Same preview as the other stats: main plus 10, back 10 beyond it.
                MainSliders[4].value += 10.0f;
                BackSliders[4].value = MainSliders[4].value + 10.0f;

                BuyItNow.text = upgradePrice.ToString();
                ReloadClicked_flag = true;
                UpgradePopUp.gameObject.SetActive(true);
            }
            
        }
    }

    /// <summary>
    /// Same flow for slider 5, priced from the Zoom counters. Unlike the other stats, zoom moves in
    /// steps of 8.
    /// </summary>
    public void ZoomButton()
    {
        _refsoundManager.PlayBtnSound();
        if (GameRecord.CollectedCoins < upgradePrice)
        {
            NotEnoughtCoinsPopUp.gameObject.SetActive(true);
        }
        if (MainSliders[5].value >= MainSliders[5].maxValue)
        {
            MaxedOut.gameObject.SetActive(true);
        }
        else
        {
            if (StoreRecord.WeaponClicked == 1)
            {
                // Zoom_1_counter 4 gives 2950; values outside 1–6 give 5000.
                if (GameRecord.Zoom_1_counter == 1)
                {
                    upgradePrice = 1000;
                }
                else if (GameRecord.Zoom_1_counter == 2)
                {
                    upgradePrice = 1500;
                }
                else if (GameRecord.Zoom_1_counter == 3)
                {
                    upgradePrice = 2200;
                }
                else if (GameRecord.Zoom_1_counter == 4)
                {
                    upgradePrice = 2950;
                }
                else if (GameRecord.Zoom_1_counter == 5)
                {
                    upgradePrice = 3500;
                }
                else if (GameRecord.Zoom_1_counter == 6)
                {
                    upgradePrice = 4500;
                }
                else
                {
                    upgradePrice = 5000;
                }
            }
            else if (StoreRecord.WeaponClicked == 2)
            {
                if (GameRecord.Zoom_2_counter == 1)
                {
                    upgradePrice = 1130;
                }
                else if (GameRecord.Zoom_2_counter == 2)
                {
                    upgradePrice = 1530;
                }
                else if (GameRecord.Zoom_2_counter == 3)
                {
                    upgradePrice = 1730;
                }
                else if (GameRecord.Zoom_2_counter == 4)
                {
                    upgradePrice = 2235;
                }
                else if (GameRecord.Zoom_2_counter == 5)
                {
                    upgradePrice = 2935;
                }
                else if (GameRecord.Zoom_2_counter == 6)
                {
                    upgradePrice = 3130;
                }
                else
                {
                    upgradePrice = 3430;
                }
            }else if (StoreRecord.WeaponClicked == 3)
            {
                if (GameRecord.Zoom_3_counter == 1)
                {
                    upgradePrice = 1245;
                }
                else if (GameRecord.Zoom_3_counter == 2)
                {
                    upgradePrice = 1545;
                }
                else if (GameRecord.Zoom_3_counter == 3)
                {
                    upgradePrice = 1945;
                }
                else if (GameRecord.Zoom_3_counter == 4)
                {
                    upgradePrice = 2345;
                }
                else if (GameRecord.Zoom_3_counter == 5)
                {
                    upgradePrice = 2945;
                }
                else if (GameRecord.Zoom_3_counter == 6)
                {
                    upgradePrice = 3945;
                }
                else
                {
                    upgradePrice = 4775;
                }
            }else if (StoreRecord.WeaponClicked == 4)
            {
                if (GameRecord.Zoom_4_counter == 1)
                {
                    upgradePrice = 1250;
                }
                else if (GameRecord.Zoom_4_counter == 2)
                {
                    upgradePrice = 1550;
                }
                else if (GameRecord.Zoom_4_counter == 3)
                {
                    upgradePrice = 1950;
                }
                else if (GameRecord.Zoom_4_counter == 4)
                {
                    upgradePrice = 2750;
                }
                else if (GameRecord.Zoom_4_counter == 5)
                {
                    upgradePrice = 3050;
                }
                else if (GameRecord.Zoom_4_counter == 6)
                {
                    upgradePrice = 4050;
                }
                else
                {
                    upgradePrice = 5050;
                }
            }else if (StoreRecord.WeaponClicked == 5)
            {
                if (GameRecord.Zoom_5_counter == 1)
                {
                    upgradePrice = 1460;
                }
                else if (GameRecord.Zoom_5_counter == 2)
                {
                    upgradePrice = 1860;
                }
                else if (GameRecord.Zoom_5_counter == 3)
                {
                    upgradePrice = 2260;
                }
                else if (GameRecord.Zoom_5_counter == 4)
                {
                    upgradePrice = 2960;
                }
                else if (GameRecord.Zoom_5_counter == 5)
                {
                    upgradePrice = 3260;
                }
                else if (GameRecord.Zoom_5_counter == 6)
                {
                    upgradePrice = 4260;
                }
                else
                {
                    upgradePrice = 5260;
                }
            }
            if(GameRecord.CollectedCoins < upgradePrice)
            {
                UpgradationPrice_text.text = "PRICE: " + upgradePrice.ToString();
                NotEnoughtCoinsPopUp.gameObject.SetActive(true);
            }
            else
            {
                // Example: main 40 becomes 48 and back becomes 56. Clamping to the slider's max
                // still applies.
                MainSliders[5].value += 8.0f;
                BackSliders[5].value = MainSliders[5].value + 8.0f;

                BuyItNow.text = upgradePrice.ToString();
                ZoomClicked_flag = true;
                UpgradePopUp.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same flow for slider 6, priced from the stability counters, with StabilityClicked_flag
    /// marking the pending stat.
    /// </summary>
    public void BodyButton()
    {
        _refsoundManager.PlayBtnSound();

        if (GameRecord.CollectedCoins < upgradePrice)
        {
            NotEnoughtCoinsPopUp.gameObject.SetActive(true);
        }

        if (MainSliders[6].value >= MainSliders[6].maxValue)
        {
            MaxedOut.gameObject.SetActive(true);
        }
        else
        {
            if (StoreRecord.WeaponClicked == 1)
            {
                // stability_1_counter 2 gives 1500; values outside 1–6 give 4000.
                if (GameRecord.stability_1_counter == 1)
                {
                    upgradePrice = 750;
                }
                else if (GameRecord.stability_1_counter == 2)
                {
                    upgradePrice = 1500;
                }
                else if (GameRecord.stability_1_counter == 3)
                {
                    upgradePrice = 1700;
                }
                else if (GameRecord.stability_1_counter == 4)
                {
                    upgradePrice = 2500;
                }
                else if (GameRecord.stability_1_counter == 5)
                {
                    upgradePrice = 2800;
                }
                else if (GameRecord.stability_1_counter == 6)
                {
                    upgradePrice = 3500;
                }
                else
                {
                    upgradePrice = 4000;
                }
            }
            else if (StoreRecord.WeaponClicked == 2)
            {
                if (GameRecord.stability_2_counter == 1)
                {
                    upgradePrice = 1120;
                }
                else if (GameRecord.stability_2_counter == 2)
                {
                    upgradePrice = 1520;
                }
                else if (GameRecord.stability_2_counter == 3)
                {
                    upgradePrice = 1720;
                }
                else if (GameRecord.stability_2_counter == 4)
                {
                    upgradePrice = 2225;
                }
                else if (GameRecord.stability_2_counter == 5)
                {
                    upgradePrice = 2925;
                }
                else if (GameRecord.stability_2_counter == 6)
                {
                    upgradePrice = 3120;
                }
                else
                {
                    upgradePrice = 3420;
                }
            }else if (StoreRecord.WeaponClicked == 3)
            {
                if (GameRecord.stability_3_counter == 1)
                {
                    upgradePrice = 1225;
                }
                else if (GameRecord.stability_3_counter == 2)
                {
                    upgradePrice = 1525;
                }
                else if (GameRecord.stability_3_counter == 3)
                {
                    upgradePrice = 1925;
                }
                else if (GameRecord.stability_3_counter == 4)
                {
                    upgradePrice = 2325;
                }
                else if (GameRecord.stability_3_counter == 5)
                {
                    upgradePrice = 2925;
                }
                else if (GameRecord.stability_3_counter == 6)
                {
                    upgradePrice = 3925;
                }
                else
                {
                    upgradePrice = 4725;
                }
            }else if (StoreRecord.WeaponClicked == 4)
            {
                if (GameRecord.stability_4_counter == 1)
                {
                    upgradePrice = 1220;
                }
                else if (GameRecord.stability_4_counter == 2)
                {
                    upgradePrice = 1520;
                }
                else if (GameRecord.stability_4_counter == 3)
                {
                    upgradePrice = 1920;
                }
                else if (GameRecord.stability_4_counter == 4)
                {
                    upgradePrice = 2720;
                }
                else if (GameRecord.stability_4_counter == 5)
                {
                    upgradePrice = 3020;
                }
                else if (GameRecord.stability_4_counter == 6)
                {
                    upgradePrice = 4020;
                }
                else
                {
                    upgradePrice = 5020;
                }
            }else if (StoreRecord.WeaponClicked == 5)
            {
                if (GameRecord.stability_5_counter == 1)
                {
                    upgradePrice = 1430;
                }
                else if (GameRecord.stability_5_counter == 2)
                {
                    upgradePrice = 1863;
                }
                else if (GameRecord.stability_5_counter == 3)
                {
                    upgradePrice = 2230;
                }
                else if (GameRecord.stability_5_counter == 4)
                {
                    upgradePrice = 2933;
                }
                else if (GameRecord.stability_5_counter == 5)
                {
                    upgradePrice = 3233;
                }
                else if (GameRecord.stability_5_counter == 6)
                {
                    upgradePrice = 4230;
                }
                else
                {
                    upgradePrice = 5230;
                }
            }

            if(GameRecord.CollectedCoins < upgradePrice)
            {
                UpgradationPrice_text.text = "PRICE: " + upgradePrice.ToString();
                NotEnoughtCoinsPopUp.gameObject.SetActive(true);
            }
            else
            {
                // Same preview as the other stats: main plus 10, back 10 beyond it.
                MainSliders[6].value += 10.0f;
                BackSliders[6].value = MainSliders[6].value + 10.0f;

                BuyItNow.text = upgradePrice.ToString();
                StabilityClicked_flag = true;
                UpgradePopUp.gameObject.SetActive(true);
            }
            
        }
    }

    /// <summary>
    /// Confirms the previewed upgrade. It raises the tier counter for the first set stat flag and
    /// clears that flag. If coins cover upgradePrice, it deducts the price and saves all six slider
    /// pairs through UpdateMydata; otherwise it reloads the saved sliders, dropping the preview. In
    /// both cases it resets the price and closes the popup.
    /// </summary>
    public void YesUpgradeButtonFunc()
    {
        _refsoundManager.PlayBtnSound();
        // Because this is an else-if chain, one call handles at most one flag, checked in the
        // order damage, range, clip size, reload, zoom, stability. Any other set flag stays set
        // for a later call.
        if (DamageClicked_flag)
        {
            if (StoreRecord.WeaponClicked == 1)
            {
                // Example: Damage_1_counter 3 becomes 4, so the next pistol damage click is priced
                // 2400 instead of 1800.
                GameRecord.Damage_1_counter++;
            }
            else if(StoreRecord.WeaponClicked == 2)
            {
                GameRecord.Damage_2_counter++;
            }else if(StoreRecord.WeaponClicked == 3)
            {
                GameRecord.Damage_3_counter++;
            }else if(StoreRecord.WeaponClicked == 4)
            {
                GameRecord.Damage_4_counter++;
            }else if(StoreRecord.WeaponClicked == 5)
            {
                GameRecord.Damage_5_counter++;
            }
            DamageClicked_flag = false;
        }
        else if (RangeClicked_flag)
        {
            if (StoreRecord.WeaponClicked == 1)
            {
                GameRecord.Range_1_counter++;
            }else if (StoreRecord.WeaponClicked == 2)
            {
                GameRecord.Range_2_counter++;
            }else if (StoreRecord.WeaponClicked == 3)
            {
                GameRecord.Range_3_counter++;
            }else if (StoreRecord.WeaponClicked == 4)
            {
                GameRecord.Range_4_counter++;
            }else if (StoreRecord.WeaponClicked == 5)
            {
                GameRecord.Range_5_counter++;
            }
            RangeClicked_flag = false;
        }
        else if (ClipSizeClicked_flag)
        {
            if (StoreRecord.WeaponClicked == 1)
            {
                GameRecord.ClipSize_1_counter++;
            }else if (StoreRecord.WeaponClicked == 2)
            {
                GameRecord.ClipSize_2_counter++;
            }
            else if (StoreRecord.WeaponClicked == 3)
            {
                GameRecord.ClipSize_3_counter++;
            }
            else if (StoreRecord.WeaponClicked == 4)
            {
                GameRecord.ClipSize_4_counter++;
            }
            else if (StoreRecord.WeaponClicked == 5)
            {
                GameRecord.ClipSize_5_counter++;
            }
            ClipSizeClicked_flag = false;
        }
        else if (ReloadClicked_flag)
        {
            if (StoreRecord.WeaponClicked == 1)
            {
                GameRecord.Reload_1_counter++;
            }else if (StoreRecord.WeaponClicked == 2)
            {
                GameRecord.Reload_2_counter++;
            }else if (StoreRecord.WeaponClicked == 3)
            {
                GameRecord.Reload_3_counter++;
            }else if (StoreRecord.WeaponClicked == 4)
            {
                GameRecord.Reload_4_counter++;
            }else if (StoreRecord.WeaponClicked == 5)
            {
                GameRecord.Reload_5_counter++;
            }
            ReloadClicked_flag = false;
        }
        else if (ZoomClicked_flag)
        {
            if (StoreRecord.WeaponClicked == 1)
            {
                GameRecord.Zoom_1_counter++;
            }else if (StoreRecord.WeaponClicked == 2)
            {
                GameRecord.Zoom_2_counter++;
            }else if (StoreRecord.WeaponClicked == 3)
            {
                GameRecord.Zoom_3_counter++;
            }else if (StoreRecord.WeaponClicked == 4)
            {
                GameRecord.Zoom_4_counter++;
            }else if (StoreRecord.WeaponClicked == 5)
            {
                GameRecord.Zoom_5_counter++;
            }
            ZoomClicked_flag = false;
        }
        else if (StabilityClicked_flag)
        {
            if (StoreRecord.WeaponClicked == 1)
            {
                GameRecord.stability_1_counter++;
            }else if (StoreRecord.WeaponClicked == 2)
            {
                GameRecord.stability_2_counter++;
            }else if (StoreRecord.WeaponClicked == 3)
            {
                GameRecord.stability_3_counter++;
            }else if (StoreRecord.WeaponClicked == 4)
            {
                GameRecord.stability_4_counter++;
            }else if (StoreRecord.WeaponClicked == 5)
            {
                GameRecord.stability_5_counter++;
            }
            StabilityClicked_flag = false;
        }

        // Example: 2000 coins and upgradePrice 1800 leave 200 coins, and the previewed slider
        // values become this weapon's saved values.
        if(GameRecord.CollectedCoins >= upgradePrice)
        {
            GameRecord.CollectedCoins -= upgradePrice;
            // This chain is the same as calling UpdateMydata(StoreRecord.WeaponClicked) for 1–5;
            // any other number deducts the price but saves nothing.
            if (StoreRecord.WeaponClicked == 1)
            {
                UpdateMydata(1);
            }else if (StoreRecord.WeaponClicked == 2)
            {
                UpdateMydata(2);
            }else if (StoreRecord.WeaponClicked == 3)
            {
                UpdateMydata(3);
            }else if (StoreRecord.WeaponClicked == 4)
            {
                UpdateMydata(4);
            }else if (StoreRecord.WeaponClicked == 5)
            {
                UpdateMydata(5);
            }
        }else
        {
            Debug.Log("Not enough coins");
            // Restores the saved slider values, so the +10 or +8 preview disappears.
            UpdateMySlidersOnAwake(StoreRecord.WeaponClicked);
        }


        // Cleared so that the next upgrade flow starts with no pending price.
        upgradePrice = 0;
        UpgradePopUp.gameObject.SetActive(false);
    }

    

    /// <summary>
    /// Closes the not-enough-coins popup and clears the pending price. The sliders were not changed
    /// on that path, so they need no reload.
    /// </summary>
    public void CrossButton_NotEnoughCoinsPopUp()
    {
        upgradePrice = 0;
        NotEnoughtCoinsPopUp.gameObject.SetActive(false);
    }

    /// <summary>
    /// Cancels a preview. It clears every stat flag, ClipSizeflag and the price, closes the popup,
    /// and reloads the sliders from StoreRecord, which removes the preview step.
    /// </summary>
    public void NoUpgradeButtonFunc()
    {
        upgradePrice = 0;
        DamageClicked_flag = false;
        RangeClicked_flag = false;
        ReloadClicked_flag = false;
        ZoomClicked_flag = false;
        StabilityClicked_flag = false;
        ClipSizeClicked_flag = false;
        ClipSizeflag = false;
        UpgradePopUp.gameObject.SetActive(false);
        UpdateMySlidersOnAwake(StoreRecord.WeaponClicked);
    }

    /// <summary>
    /// Copies all six main/back slider pairs into the weapon's StoreRecord fields, not just the
    /// upgraded one, so every slider is saved as it currently shows. If a clip-size upgrade is
    /// pending, it then adds one to that weapon's GameRecord clip size and clears the flag. An
    /// index outside 1–5 writes nothing and leaves ClipSizeflag set.
    /// </summary>
    public void UpdateMydata(int index)
    {
        if (index == 1)
        {
            StoreRecord.Damage_1 = MainSliders[1].value;
            StoreRecord.UpDamage_1 = BackSliders[1].value;
            StoreRecord.Range_1 = MainSliders[2].value;
            StoreRecord.UpRange_1 = BackSliders[2].value;
            StoreRecord.Clipsize_1 = MainSliders[3].value;
            StoreRecord.UpClipsize_1 = BackSliders[3].value;
            StoreRecord.Reload_1 = MainSliders[4].value;
            StoreRecord.UpReload_1 = BackSliders[4].value;
            StoreRecord.Zoom_1 = MainSliders[5].value;
            StoreRecord.UpZoom_1 = BackSliders[5].value;
            StoreRecord.Body_1 = MainSliders[6].value;
            StoreRecord.UpBody_1 = BackSliders[6].value;

            // Runs once per confirmed clip-size upgrade. Example: a weapon1ClipSize of 12 becomes
            // 13.
            if (ClipSizeflag)
            {
                GameRecord.weapon1ClipSize++;
                ClipSizeflag = false;
            }
        }
        else if (index == 2)
        {
            StoreRecord.Damage_2 = MainSliders[1].value;
            StoreRecord.UpDamage_2 = BackSliders[1].value;
            StoreRecord.Range_2 = MainSliders[2].value;
            StoreRecord.UpRange_2 = BackSliders[2].value;
            StoreRecord.Clipsize_2 = MainSliders[3].value;
            StoreRecord.UpClipsize_2 = BackSliders[3].value;
            StoreRecord.Reload_2 = MainSliders[4].value;
            StoreRecord.UpReload_2 = BackSliders[4].value;
            StoreRecord.Zoom_2 = MainSliders[5].value;
            StoreRecord.UpZoom_2 = BackSliders[5].value;
            StoreRecord.Body_2 = MainSliders[6].value;
            StoreRecord.UpBody_2 = BackSliders[6].value;
            if (ClipSizeflag)
            {
                GameRecord.weapon2ClipSize++;
                ClipSizeflag = false;
            }
        }
        else if (index == 3)
        {
            StoreRecord.Damage_3 = MainSliders[1].value;
            StoreRecord.UpDamage_3 = BackSliders[1].value;
            StoreRecord.Range_3 = MainSliders[2].value;
            StoreRecord.UpRange_3 = BackSliders[2].value;
            StoreRecord.Clipsize_3 = MainSliders[3].value;
            StoreRecord.UpClipsize_3 = BackSliders[3].value;
            StoreRecord.Reload_3 = MainSliders[4].value;
            StoreRecord.UpReload_3 = BackSliders[4].value;
            StoreRecord.Zoom_3 = MainSliders[5].value;
            StoreRecord.UpZoom_3 = BackSliders[5].value;
            StoreRecord.Body_3 = MainSliders[6].value;
            StoreRecord.UpBody_3 = BackSliders[6].value;
            if (ClipSizeflag)
            {
                GameRecord.weapon3ClipSize++;
                ClipSizeflag = false;
            }
        }
        else if (index == 4)
        {
            StoreRecord.Damage_4 = MainSliders[1].value;
            StoreRecord.UpDamage_4 = BackSliders[1].value;
            StoreRecord.Range_4 = MainSliders[2].value;
            StoreRecord.UpRange_4 = BackSliders[2].value;
            StoreRecord.Clipsize_4 = MainSliders[3].value;
            StoreRecord.UpClipsize_4 = BackSliders[3].value;
            StoreRecord.Reload_4 = MainSliders[4].value;
            StoreRecord.UpReload_4 = BackSliders[4].value;
            StoreRecord.Zoom_4 = MainSliders[5].value;
            StoreRecord.UpZoom_4 = BackSliders[5].value;
            StoreRecord.Body_4 = MainSliders[6].value;
            StoreRecord.UpBody_4 = BackSliders[6].value;
            if (ClipSizeflag)
            {
                GameRecord.weapon4ClipSize++;
                ClipSizeflag = false;
            }
        }
        else if (index == 5)
        {
            StoreRecord.Damage_5 = MainSliders[1].value;
            StoreRecord.UpDamage_5 = BackSliders[1].value;
            StoreRecord.Range_5 = MainSliders[2].value;
            StoreRecord.UpRange_5 = BackSliders[2].value;
            StoreRecord.Clipsize_5 = MainSliders[3].value;
            StoreRecord.UpClipsize_5 = BackSliders[3].value;
            StoreRecord.Reload_5 = MainSliders[4].value;
            StoreRecord.UpReload_5 = BackSliders[4].value;
            StoreRecord.Zoom_5 = MainSliders[5].value;
            StoreRecord.UpZoom_5 = BackSliders[5].value;
            StoreRecord.Body_5 = MainSliders[6].value;
            StoreRecord.UpBody_5 = BackSliders[6].value;
            if (ClipSizeflag)
            {
                GameRecord.weapon5ClipSize++;
                ClipSizeflag = false;
            }
        }
    }

    /// <summary>
    /// The inverse of UpdateMydata: it pushes one weapon's saved values into the six slider pairs.
    /// It is used when a weapon is selected, after a confirm without enough coins, and on cancel.
    /// An index outside 1–5 leaves the sliders unchanged, and Unity clamps any saved value above a
    /// slider's maxValue to the max.
    /// </summary>
    public void UpdateMySlidersOnAwake(int index)
    {
        if (index == 1)
        {
            MainSliders[1].value = StoreRecord.Damage_1;
            BackSliders[1].value = StoreRecord.UpDamage_1;
            MainSliders[2].value = StoreRecord.Range_1;
            BackSliders[2].value = StoreRecord.UpRange_1;
            MainSliders[3].value = StoreRecord.Clipsize_1;
            BackSliders[3].value = StoreRecord.UpClipsize_1;
            MainSliders[4].value = StoreRecord.Reload_1;
            BackSliders[4].value = StoreRecord.UpReload_1;
            MainSliders[5].value = StoreRecord.Zoom_1;
            BackSliders[5].value = StoreRecord.UpZoom_1;
            MainSliders[6].value = StoreRecord.Body_1;
            BackSliders[6].value = StoreRecord.UpBody_1;
        }
        else if (index == 2)
        {
            MainSliders[1].value = StoreRecord.Damage_2;
            BackSliders[1].value = StoreRecord.UpDamage_2;
            MainSliders[2].value = StoreRecord.Range_2;
            BackSliders[2].value = StoreRecord.UpRange_2;
            MainSliders[3].value = StoreRecord.Clipsize_2;
            BackSliders[3].value = StoreRecord.UpClipsize_2;
            MainSliders[4].value = StoreRecord.Reload_2;
            BackSliders[4].value = StoreRecord.UpReload_2;
            MainSliders[5].value = StoreRecord.Zoom_2;
            BackSliders[5].value = StoreRecord.UpZoom_2;
            MainSliders[6].value = StoreRecord.Body_2;
            BackSliders[6].value = StoreRecord.UpBody_2;
        }
        else if(index == 3)
        {
            MainSliders[1].value = StoreRecord.Damage_3;
            BackSliders[1].value = StoreRecord.UpDamage_3;
            MainSliders[2].value = StoreRecord.Range_3;
            BackSliders[2].value = StoreRecord.UpRange_3;
            MainSliders[3].value = StoreRecord.Clipsize_3;
            BackSliders[3].value = StoreRecord.UpClipsize_3;
            MainSliders[4].value = StoreRecord.Reload_3;
            BackSliders[4].value = StoreRecord.UpReload_3;
            MainSliders[5].value = StoreRecord.Zoom_3;
            BackSliders[5].value = StoreRecord.UpZoom_3;
            MainSliders[6].value = StoreRecord.Body_3;
            BackSliders[6].value = StoreRecord.UpBody_3;
        }else if(index == 4)
        {
            MainSliders[1].value = StoreRecord.Damage_4;
            BackSliders[1].value = StoreRecord.UpDamage_4;
            MainSliders[2].value = StoreRecord.Range_4;
            BackSliders[2].value = StoreRecord.UpRange_4;
            MainSliders[3].value = StoreRecord.Clipsize_4;
            BackSliders[3].value = StoreRecord.UpClipsize_4;
            MainSliders[4].value = StoreRecord.Reload_4;
            BackSliders[4].value = StoreRecord.UpReload_4;
            MainSliders[5].value = StoreRecord.Zoom_4;
            BackSliders[5].value = StoreRecord.UpZoom_4;
            MainSliders[6].value = StoreRecord.Body_4;
            BackSliders[6].value = StoreRecord.UpBody_4;
        }else if(index == 5)
        {
            MainSliders[1].value = StoreRecord.Damage_5;
            BackSliders[1].value = StoreRecord.UpDamage_5;
            MainSliders[2].value = StoreRecord.Range_5;
            BackSliders[2].value = StoreRecord.UpRange_5;
            MainSliders[3].value = StoreRecord.Clipsize_5;
            BackSliders[3].value = StoreRecord.UpClipsize_5;
            MainSliders[4].value = StoreRecord.Reload_5;
            BackSliders[4].value = StoreRecord.UpReload_5;
            MainSliders[5].value = StoreRecord.Zoom_5;
            BackSliders[5].value = StoreRecord.UpZoom_5;
            MainSliders[6].value = StoreRecord.Body_5;
            BackSliders[6].value = StoreRecord.UpBody_5;
        }
    }

    /// <summary>
    /// Awake is the only reader of this flag, so setting it matters only if it happens before this
    /// component's Awake runs.
    /// </summary>
    public void InvokingCallFromLevelSelection02Func()
    {
        Debug.Log("this has been invoked");
        InvokingFlag = true;
    }

    /// <summary>
    /// Closes the locked-weapon popup. BuyButtonFunc changed nothing else on that path.
    /// </summary>
    public void OkButtonweaponLocked()
    {
        WeaponLockedPopUp.gameObject.SetActive(false);
    }
}
