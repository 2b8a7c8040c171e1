/*
 * Runs the mission-result coin screen. After a successful mission it looks up the level's reward
 * and counts it into GameRecord.CollectedCoins three coins per frame, keeping the result buttons
 * disabled until the count finishes. It then clears the success flag, enables the buttons, opens
 * the next level and may show the weapon popup while advancing StoreRecord's unlock counters.
 * Because this state lives in static records, clearing the flag is what stops the payout and
 * unlocks from repeating.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Xml.Serialization;

public class CoinCounterScript : MonoBehaviour
{
    public const string path = "Items";
    SoundManager _refsoundManager;
    public Text CoinCounterText;
    public Button NextButton_MissionSucccesful, QuitButton_MissionSuccessful, RetryButton_MissionSuccessful;
    /// <summary>
    /// Coins still to pay out; it stays zero on failure or when no record matches the level.
    /// </summary>
    int reward;
    public Image UnlockedWeaponPopUp_Image;

    private void Awake()
    {
        _refsoundManager = FindObjectOfType<SoundManager>();
        CoinCounterText.text = GameRecord.CollectedCoins.ToString();
        if (GameRecord.isMissionSuccessfull)
        {
            // The last matching record's reward wins.
            levelcontainer container = levelcontainer.Load(path);
            foreach (Level lvl in container.Levels)
            {

                if (GameRecord.SelectedLevel == lvl.name)
                {
                    reward = lvl.reward;
                    Debug.Log("reward" + reward);
                }
            }
        }
    }

    void Start()
    {
        UnlockedWeaponPopUp_Image.gameObject.SetActive(false);
        NextButton_MissionSucccesful.interactable = false;
        QuitButton_MissionSuccessful.interactable = false;
        RetryButton_MissionSuccessful.interactable = false;


    }


    void Update()
    {
        if (GameRecord.isMissionSuccessfull)
        {
            // The payout is not capped to what remains: a reward of 10 pays 3+3+3+3 = 12 over four
            // frames, leaving reward at -2.
            if (reward > 0)
            {
                GameRecord.CollectedCoins += 3;
                CoinCounterText.text = GameRecord.CollectedCoins.ToString();
                reward -= 3;
            }
            else
            {
                Debug.Log("How many times is this working");
                // Cleared first, so this block runs once per successful mission.
                GameRecord.isMissionSuccessfull = false;

                NextButton_MissionSucccesful.interactable = true;
                QuitButton_MissionSuccessful.interactable = true;
                RetryButton_MissionSuccessful.interactable = true;

                // Only replaying the furthest opened level opens a new one.
                if (GameRecord.SelectedLevel == GameRecord.OpenedLevel)
                {
                    GameRecord.OpenedLevel += 1;
                }
                Debug.Log("GameRecord.OpenedLevel : " + GameRecord.OpenedLevel);
                Debug.Log("StoreRecord.WeaponUnlockLevel : " + StoreRecord.WeaponUnLockLevel);
                if (GameRecord.OpenedLevel == StoreRecord.WeaponUnLockLevel)
                {
                    Debug.Log("weapon Unlocked");
                    UnlockedWeaponPopUp_Image.gameObject.SetActive(true);
                    // Moves the next unlock threshold six levels further.
                    StoreRecord.WeaponUnLockLevel += 6;
                    StoreRecord.UnlockedWeapon++;
                }
                // Per-level unlocks at 8, 14, 19 and 26 each need UnlockedWeapon to be at the
                // count just before that weapon, so a replay adds nothing. This check can also
                // fire in the same frame as the threshold check above.
                if (GameRecord.SelectedLevel == 8)
                {
                    if (GameRecord.SelectedLevel <= GameRecord.OpenedLevel && StoreRecord.UnlockedWeapon <= 1)
                    {
                        UnlockedWeaponPopUp_Image.gameObject.SetActive(true);
                        StoreRecord.UnlockedWeapon++;
                        Debug.LogError(" StoreRecord.UnlockedWeapon++" + StoreRecord.UnlockedWeapon);
                    }

                }
                else if (GameRecord.SelectedLevel == 14)
                {
                    if (GameRecord.SelectedLevel <= GameRecord.OpenedLevel && StoreRecord.UnlockedWeapon > 1 && StoreRecord.UnlockedWeapon <= 2)
                    {
                        UnlockedWeaponPopUp_Image.gameObject.SetActive(true);
                        StoreRecord.UnlockedWeapon++;
                    }

                }
                else if (GameRecord.SelectedLevel == 19)
                {
                    if (GameRecord.SelectedLevel <= GameRecord.OpenedLevel && StoreRecord.UnlockedWeapon > 2 && StoreRecord.UnlockedWeapon <= 3)
                    {
                        UnlockedWeaponPopUp_Image.gameObject.SetActive(true);
                        StoreRecord.UnlockedWeapon++;
                    }
                }
                else if (GameRecord.SelectedLevel == 26)
                {
                    if (GameRecord.SelectedLevel <= GameRecord.OpenedLevel && StoreRecord.UnlockedWeapon > 3 && StoreRecord.UnlockedWeapon <= 4)
                    {
                        UnlockedWeaponPopUp_Image.gameObject.SetActive(true);
                        StoreRecord.UnlockedWeapon++;
                    }
                }
            }

        }


    }

    public void CrossButton_UnlockWeaponBg()
    {
        UnlockedWeaponPopUp_Image.gameObject.SetActive(false);
    }
}
