/*
 * Sells Sniper bullet packs for coins. A pack button compares GameRecord.CollectedCoins with the
 * pack's StoreRecord cost. It either records the pack in index and shows the confirmation popup,
 * or shows the not-enough-coins popup. YesButton checks the coins again, pays the cost and raises
 * StoreRecord.SniperBulletsCount. The arrow buttons page through PackImages, and BackButton
 * replaces this panel with a freshly loaded Guns panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyBulletsSniper : MonoBehaviour
{

    /// <summary>
    /// Assigned in Start and used by every handler except CrossButton_NotEnoughCoinsPopup, so those
    /// handlers need Start to have run.
    /// </summary>
    private SoundManager _refsoundManager;
    /// <summary>
    /// Element 0 is never toggled here. Entries 1 to Length-4 form page one and entries from 4 on
    /// form page two.
    /// </summary>
    public Image[] PackImages;
    public GameObject NotEnoughCoins_Image;

    /// <summary>
    /// Bullets in the index 1 pack and the base for the larger packs.
    /// </summary>
    private int BulletsNumber = 25;
    /// <summary>
    /// Applied for index 2 to 6 in order. With 25 bullets they give 100, 175, 300, 425 and 675.
    /// </summary>
    private int PackOf3Multiplier = 4;
    private int PackOf5Multiplier = 7;
    private int PackOf10Multiplier = 12;
    private int PackOf15Multiplier = 17;
    private int PackOf25Multiplier = 27;
    /// <summary>
    /// Pack from 1 to 6 chosen by the last buy button that passed its check. It starts at 0 and is
    /// not cleared after use.
    /// </summary>
    private int index;
    public Image PopUpBuyItNow;
    public Button ForwardArrowButton;
    public Button BackwardArrowButton;



    // Use this for initialization
    void Awake()

    {
        // Deactivated the last four Packages and Deactivated Back Image
        for (int i = 4; i < PackImages.Length; i++)
        {
            // Opens on page one by hiding entries 4 and up.
            PackImages[i].gameObject.SetActive(false);
            // Inside the loop, so the back arrow is disabled only when there are more than four
            // images.
            BackwardArrowButton.interactable = false;
        }

        // Both popups start hidden.
        PopUpBuyItNow.gameObject.SetActive(false);
        NotEnoughCoins_Image.gameObject.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        // Creates the Guns panel from the Resources prefab at the origin.
        GameObject go = Instantiate(Resources.Load("Guns"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        // The parent assignment keeps the world position; the next two lines set the local
        // position and scale.
        go.transform.parent = GameObject.Find("Canvas").transform;
        go.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        go.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

        // This panel removes itself after the Guns panel is created.
        Destroy(gameObject);
    }


    public void PackOf1BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        // Only selects the popup; YesButton spends the coins.
        if (GameRecord.CollectedCoins >= StoreRecord.Pack1Cost)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            // YesButton reads 1 as the single pack.
            index = 1;
        }
        else
        {
            NotEnoughCoins_Image.gameObject.SetActive(true);
        }


    }


    public void PackOf3BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        if (GameRecord.CollectedCoins >= StoreRecord.Pack3Cost)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 2;
        }
        else
        {
            NotEnoughCoins_Image.gameObject.SetActive(true);
        }
    }


    public void PackOf5BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        if (GameRecord.CollectedCoins >= StoreRecord.Pack5Cost)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 3;
        }
        else
        {
            NotEnoughCoins_Image.gameObject.SetActive(true);
        }
    }


    public void PackOf10BuyButton()
    {
        _refsoundManager.PlayBtnSound();


        if (GameRecord.CollectedCoins >= StoreRecord.Pack10Cost)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 4;
        }
        else
        {
            NotEnoughCoins_Image.gameObject.SetActive(true);
        }
    }


    public void PackOf15BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        if (GameRecord.CollectedCoins >= StoreRecord.Pack15Cost)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 5;
        }
        else
        {
            NotEnoughCoins_Image.gameObject.SetActive(true);
        }
    }


    public void PackOf25BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        if (GameRecord.CollectedCoins >= StoreRecord.Pack25Cost)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 6;
        }
        else
        {
            NotEnoughCoins_Image.gameObject.SetActive(true);
        }
    }



    public void ForwardArrowButtonFunct()
    {
        _refsoundManager.PlayBtnSound();


        // Hides entries 1 and up; element 0 keeps its state.
        for (int i = 1; i < PackImages.Length; i++)
        {
            PackImages[i].gameObject.SetActive(false);
        }

        // Activate the last four Packages
        for (int i = 4; i < PackImages.Length; i++)
        {
            // Seven images means entries 4 to 6 appear here.
            PackImages[i].gameObject.SetActive(true);
        }

        // The back arrow becomes the only usable arrow.
        ForwardArrowButton.interactable = false;
        BackwardArrowButton.interactable = true;
    }

    public void BackwardArrowButtonFunct()
    {
        _refsoundManager.PlayBtnSound();
        // Deactivate all the packages first
        for (int i = 1; i < PackImages.Length; i++)
        {
            PackImages[i].gameObject.SetActive(false);
        }

        // Now activate  7 - 4 = 3
        for (int i = 1; i < PackImages.Length - 3; i++)
        {
            // Loops while i < Length - 3, so seven images give entries 1 to 3.
            PackImages[i].gameObject.SetActive(true);
        }

        BackwardArrowButton.interactable = false;
        ForwardArrowButton.interactable = true;
    }


    // When user press yes
    public void YesButton()
    {
        _refsoundManager.PlayBtnSound();

        // A second coin check covers coins that changed after the popup opened. An index of 0
        // matches no branch.
        if (index == 1)
        {
            // Pack of 1
            if (GameRecord.CollectedCoins >= StoreRecord.Pack1Cost)
            {
                GameRecord.CollectedCoins -= StoreRecord.Pack1Cost;
                // The single pack gives 25 bullets.
                StoreRecord.SniperBulletsCount += (BulletsNumber);
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }
        else if (index == 2)
        {
            if (GameRecord.CollectedCoins >= StoreRecord.Pack3Cost)
            {
                GameRecord.CollectedCoins -= StoreRecord.Pack3Cost;
                // 25 * 4 = 100 bullets for Pack3Cost.
                StoreRecord.SniperBulletsCount += (BulletsNumber * PackOf3Multiplier);
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        else if (index == 3)
        {
            if (GameRecord.CollectedCoins >= StoreRecord.Pack5Cost)
            {
                GameRecord.CollectedCoins -= StoreRecord.Pack5Cost;
                StoreRecord.SniperBulletsCount += (BulletsNumber * PackOf5Multiplier);
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        else if (index == 4)
        {
            if (GameRecord.CollectedCoins >= StoreRecord.Pack10Cost)
            {
                GameRecord.CollectedCoins -= StoreRecord.Pack10Cost;
                StoreRecord.SniperBulletsCount += (BulletsNumber * PackOf10Multiplier);
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        else if (index == 5)
        {
            if (GameRecord.CollectedCoins >= StoreRecord.Pack15Cost)
            {
                GameRecord.CollectedCoins -= StoreRecord.Pack15Cost;
                StoreRecord.SniperBulletsCount += (BulletsNumber * PackOf15Multiplier);
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        else if (index == 6)
        {
            if (GameRecord.CollectedCoins >= StoreRecord.Pack25Cost)
            {
                GameRecord.CollectedCoins -= StoreRecord.Pack25Cost;
                // 25 * 27 = 675 bullets for Pack25Cost.
                StoreRecord.SniperBulletsCount += (BulletsNumber * PackOf25Multiplier);
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        // The popup closes whether or not coins were spent.
        PopUpBuyItNow.gameObject.SetActive(false);
    }


    // Whe user presses no
    public void NoButton()
    {
        _refsoundManager.PlayBtnSound();
        // Dismisses the confirmation with no change to coins or bullets.
        PopUpBuyItNow.gameObject.SetActive(false);
    }

    // Cross button  and Not Enough Coins
    public void CrossButton_NotEnoughCoinsPopup()
    {
        // Unlike the other handlers, this one plays no button sound; it only hides the popup.
        NotEnoughCoins_Image.gameObject.SetActive(false);
    }

}
