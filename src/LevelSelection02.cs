/*
 * Drives a level-selection screen where the player steps through levels 1 to 10 with arrow
 * buttons. For the chosen level it shows the level's description, objective and reward. For each
 * of six stats of the equipped gun it shows a green tick when the stat meets the level's
 * requirement, or a caution icon when it falls short. Awake hides all those icons and the locked
 * pop-up, then Start shows level 1. Each arrow press moves indexNo, copies it into
 * GameRecord.SelectedLevel and reloads the level list through levelcontainer.Load to refresh texts
 * and icons. Update toggles the completed badge each frame, and the start button either loads the
 * shooting scene or shows the locked pop-up.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

/// <summary>
/// The public handlers take no arguments, so they can be wired to button clicks. The UI fields are
/// used without null checks, so each one must be assigned.
/// </summary>
public class LevelSelection02 : MonoBehaviour {


	/// <summary>
	/// Passed unchanged to levelcontainer.Load each time the level list is read, in Start and on
	/// each arrow press that moves the index.
	/// </summary>
	public const string path = "Items";

	/// <summary>
	/// Found in Start by the SoundManager tag. Every button handler uses it for the click sound,
	/// and StartMissionBtnFunc uses it to switch music before a mission loads.
	/// </summary>
	SoundManager _refsoundManager;
	SettingMenu _referencetosettingmenu;

	/// <summary>
	/// Hidden in Awake, shown by the start button when the selected level is beyond
	/// GameRecord.OpenedLevel, and hidden again by OkButtonLevelLockedPopUp.
	/// </summary>
	public Image levelLockedPopUp;

	public Text Reward_text;

	/// <summary>
	/// Paired index for index with CautionImage, and every path keeps at most one of the two active
	/// for each stat slot 1 to 6. Slot 0 is never touched in this class, and both arrays need at
	/// least seven entries.
	/// </summary>
	public Image[] GreenTickImage;//0 Gun,1 Dmg,2 Range,3 stability,4 zoom,5 Clipsize,6 ReloadTime
	public Image[] CautionImage;

	/// <summary>
	/// Each flag is set to true by any press of its arrow, even a press that does not move the
	/// index, and this class never resets it. StartMissionBtnFunc needs one of them set for levels
	/// above 1.
	/// </summary>
	bool flagForForward;
	bool flagForBackward;

	public Text LevelDescription;
	public Text LevelNumber;
	public Text LevelName;

	/// <summary>
	/// Shown or hidden every frame by Update.
	/// </summary>
	public Image CompletedImage;

	public Button ForwardArrowBtn;
	public Button BackArrowBtn;

	public Button StartMissionBtn;
	/// <summary>
	/// The shown level, kept between 1 and 10 by the arrow handlers and copied into
	/// GameRecord.SelectedLevel whenever it changes.
	/// </summary>
	int indexNo =1;//last desired value

	/// <summary>
	/// Runs after Awake has hidden every icon. Icons therefore appear only when a level matching
	/// indexNo is found and EquipedGun is 1 to 5; otherwise they stay hidden.
	/// </summary>
	void Start () 
	{
		// Throws if no object carries the SoundManager tag or that object lacks a SoundManager
		// component, so the scene must provide one.
		_refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
		_referencetosettingmenu = FindObjectOfType<SettingMenu>();
		// Resets the shared selection to level 1 whenever this screen starts, whatever was
		// selected before.
		GameRecord.SelectedLevel = indexNo;

		levelcontainer container = levelcontainer.Load(path);

		// Scans every level, but only entries whose name equals indexNo are used. If several
		// match, the last one's values end up on screen; if none match, nothing changes.
		foreach(Level level in container.Levels)
		{
			if(level.name == indexNo)
			{
				LevelDescription.text = level.description;
				LevelName.text = level.objective;
				Reward_text.text = level.reward.ToString();

				// Each stat is read from the equipped gun's own numbered fields and compared with
				// the level's requirement. A value below it shows the caution icon, and an equal
				// or higher value shows the tick. For example, Damage_1 of 40 against a level
				// Damage of 50 shows CautionImage[1], while 50 or more shows GreenTickImage[1].
				if(StoreRecord.EquipedGun == 1)
				{
					if(StoreRecord.Damage_1 < level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(false);
						CautionImage[1].gameObject.SetActive(true);
					}
					else if(StoreRecord.Damage_1 >= level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(true);
						CautionImage[1].gameObject.SetActive(false);
					}

					if(StoreRecord.Range_1 < level.range)
					{
						GreenTickImage[2].gameObject.SetActive(false);
						CautionImage[2].gameObject.SetActive(true);
					}
					else if(StoreRecord.Range_1 >= level.range)
					{
						GreenTickImage[2].gameObject.SetActive(true);
						CautionImage[2].gameObject.SetActive(false);
					}
					// Slot 3 compares the gun's Body_ value against the level's stability.
					if(StoreRecord.Body_1 < level.stability)
					{
						GreenTickImage[3].gameObject.SetActive(false);
						CautionImage[3].gameObject.SetActive(true);
					}
					else if(StoreRecord.Body_1 >= level.stability)
					{
						GreenTickImage[3].gameObject.SetActive(true);
						CautionImage[3].gameObject.SetActive(false);
					}

					if(StoreRecord.Zoom_1 < level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(false);
						CautionImage[4].gameObject.SetActive(true);
					}
					else if(StoreRecord.Zoom_1 >= level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(true);
						CautionImage[4].gameObject.SetActive(false);
					}

					if(StoreRecord.Clipsize_1 < level.clipSize)
					{
						GreenTickImage[5].gameObject.SetActive(false);
						CautionImage[5].gameObject.SetActive(true);
					}
					else if(StoreRecord.Clipsize_1 >= level.clipSize)
					{
						GreenTickImage[5].gameObject.SetActive(true);
						CautionImage[5].gameObject.SetActive(false);
					}

					// Reload follows the same below-is-caution rule as the other stats, so a
					// larger reload value counts as meeting the requirement.
					if(StoreRecord.Reload_1 < level.reLoad)
					{
						GreenTickImage[6].gameObject.SetActive(false);
						CautionImage[6].gameObject.SetActive(true);
					}
					else if(StoreRecord.Reload_1 >= level.reLoad)
					{
						GreenTickImage[6].gameObject.SetActive(true);
						CautionImage[6].gameObject.SetActive(false);
					}
				}
				else if(StoreRecord.EquipedGun == 2)
				{
					if(StoreRecord.Damage_2 < level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(false);
						CautionImage[1].gameObject.SetActive(true);
					}
					else if(StoreRecord.Damage_2 >= level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(true);
						CautionImage[1].gameObject.SetActive(false);
					}

					if(StoreRecord.Range_2 < level.range)
					{
						GreenTickImage[2].gameObject.SetActive(false);
						CautionImage[2].gameObject.SetActive(true);
					}
					else if(StoreRecord.Range_2 >= level.range)
					{
						GreenTickImage[2].gameObject.SetActive(true);
						CautionImage[2].gameObject.SetActive(false);
					}
					if(StoreRecord.Body_2 < level.stability)
					{
						GreenTickImage[3].gameObject.SetActive(false);
						CautionImage[3].gameObject.SetActive(true);
					}
					else if(StoreRecord.Body_2 >= level.stability)
					{
						GreenTickImage[3].gameObject.SetActive(true);
						CautionImage[3].gameObject.SetActive(false);
					}

					if(StoreRecord.Zoom_2 < level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(false);
						CautionImage[4].gameObject.SetActive(true);
					}
					else if(StoreRecord.Zoom_2 >= level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(true);
						CautionImage[4].gameObject.SetActive(false);
					}

					if(StoreRecord.Clipsize_2 < level.clipSize)
					{
						GreenTickImage[5].gameObject.SetActive(false);
						CautionImage[5].gameObject.SetActive(true);
					}
					else if(StoreRecord.Clipsize_2 >= level.clipSize)
					{
						GreenTickImage[5].gameObject.SetActive(true);
						CautionImage[5].gameObject.SetActive(false);
					}

					if(StoreRecord.Reload_2 < level.reLoad)
					{
						GreenTickImage[6].gameObject.SetActive(false);
						CautionImage[6].gameObject.SetActive(true);
					}
					else if(StoreRecord.Reload_2 >= level.reLoad)
					{
						GreenTickImage[6].gameObject.SetActive(true);
						CautionImage[6].gameObject.SetActive(false);
					}
				}
				else if(StoreRecord.EquipedGun == 3)
				{
					if(StoreRecord.Damage_3 < level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(false);
						CautionImage[1].gameObject.SetActive(true);
					}
					else if(StoreRecord.Damage_3 >= level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(true);
						CautionImage[1].gameObject.SetActive(false);
					}

					if(StoreRecord.Range_3 < level.range)
					{
						GreenTickImage[2].gameObject.SetActive(false);
						CautionImage[2].gameObject.SetActive(true);
					}
					else if(StoreRecord.Range_3 >= level.range)
					{
						GreenTickImage[2].gameObject.SetActive(true);
						CautionImage[2].gameObject.SetActive(false);
					}
					if(StoreRecord.Body_3 < level.stability)
					{
						GreenTickImage[3].gameObject.SetActive(false);
						CautionImage[3].gameObject.SetActive(true);
					}
					else if(StoreRecord.Body_3 >= level.stability)
					{
						GreenTickImage[3].gameObject.SetActive(true);
						CautionImage[3].gameObject.SetActive(false);
					}

					if(StoreRecord.Zoom_3 < level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(false);
						CautionImage[4].gameObject.SetActive(true);
					}
					else if(StoreRecord.Zoom_3 >= level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(true);
						CautionImage[4].gameObject.SetActive(false);
					}

					if(StoreRecord.Clipsize_3 < level.clipSize)
					{
						GreenTickImage[5].gameObject.SetActive(false);
						CautionImage[5].gameObject.SetActive(true);
					}
					else if(StoreRecord.Clipsize_3 >= level.clipSize)
					{
						GreenTickImage[5].gameObject.SetActive(true);
						CautionImage[5].gameObject.SetActive(false);
					}

					if(StoreRecord.Reload_3 < level.reLoad)
					{
						GreenTickImage[6].gameObject.SetActive(false);
						CautionImage[6].gameObject.SetActive(true);
					}
					else if(StoreRecord.Reload_3 >= level.reLoad)
					{
						GreenTickImage[6].gameObject.SetActive(true);
						CautionImage[6].gameObject.SetActive(false);
					}
				}
				else if(StoreRecord.EquipedGun == 4)
				{
					if(StoreRecord.Damage_4 < level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(false);
						CautionImage[1].gameObject.SetActive(true);
					}
					else if(StoreRecord.Damage_4 >= level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(true);
						CautionImage[1].gameObject.SetActive(false);
					}

					if(StoreRecord.Range_4 < level.range)
					{
						GreenTickImage[2].gameObject.SetActive(false);
						CautionImage[2].gameObject.SetActive(true);
					}
					else if(StoreRecord.Range_4 >= level.range)
					{
						GreenTickImage[2].gameObject.SetActive(true);
						CautionImage[2].gameObject.SetActive(false);
					}
					if(StoreRecord.Body_4 < level.stability)
					{
						GreenTickImage[3].gameObject.SetActive(false);
						CautionImage[3].gameObject.SetActive(true);
					}
					else if(StoreRecord.Body_4 >= level.stability)
					{
						GreenTickImage[3].gameObject.SetActive(true);
						CautionImage[3].gameObject.SetActive(false);
					}

					if(StoreRecord.Zoom_4 < level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(false);
						CautionImage[4].gameObject.SetActive(true);
					}
					else if(StoreRecord.Zoom_4 >= level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(true);
						CautionImage[4].gameObject.SetActive(false);
					}

					if(StoreRecord.Clipsize_4 < level.clipSize)
					{
						GreenTickImage[5].gameObject.SetActive(false);
						CautionImage[5].gameObject.SetActive(true);
					}
					else if(StoreRecord.Clipsize_4 >= level.clipSize)
					{
						GreenTickImage[5].gameObject.SetActive(true);
						CautionImage[5].gameObject.SetActive(false);
					}

					if(StoreRecord.Reload_4 < level.reLoad)
					{
						GreenTickImage[6].gameObject.SetActive(false);
						CautionImage[6].gameObject.SetActive(true);
					}
					else if(StoreRecord.Reload_4 >= level.reLoad)
					{
						GreenTickImage[6].gameObject.SetActive(true);
						CautionImage[6].gameObject.SetActive(false);
					}
				}
				else if(StoreRecord.EquipedGun == 5)
				{
					if(StoreRecord.Damage_5 < level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(false);
						CautionImage[1].gameObject.SetActive(true);
					}
					else if(StoreRecord.Damage_5 >= level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(true);
						CautionImage[1].gameObject.SetActive(false);
					}

					if(StoreRecord.Range_5 < level.range)
					{
						GreenTickImage[2].gameObject.SetActive(false);
						CautionImage[2].gameObject.SetActive(true);
					}
					else if(StoreRecord.Range_5 >= level.range)
					{
						GreenTickImage[2].gameObject.SetActive(true);
						CautionImage[2].gameObject.SetActive(false);
					}
					if(StoreRecord.Body_5 < level.stability)
					{
						GreenTickImage[3].gameObject.SetActive(false);
						CautionImage[3].gameObject.SetActive(true);
					}
					else if(StoreRecord.Body_5 >= level.stability)
					{
						GreenTickImage[3].gameObject.SetActive(true);
						CautionImage[3].gameObject.SetActive(false);
					}

					if(StoreRecord.Zoom_5 < level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(false);
						CautionImage[4].gameObject.SetActive(true);
					}
					else if(StoreRecord.Zoom_5 >= level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(true);
						CautionImage[4].gameObject.SetActive(false);
					}

					if(StoreRecord.Clipsize_5 < level.clipSize)
					{
						GreenTickImage[5].gameObject.SetActive(false);
						CautionImage[5].gameObject.SetActive(true);
					}
					else if(StoreRecord.Clipsize_5 >= level.clipSize)
					{
						GreenTickImage[5].gameObject.SetActive(true);
						CautionImage[5].gameObject.SetActive(false);
					}

					if(StoreRecord.Reload_5 < level.reLoad)
					{
						GreenTickImage[6].gameObject.SetActive(false);
						CautionImage[6].gameObject.SetActive(true);
					}
					else if(StoreRecord.Reload_5 >= level.reLoad)
					{
						GreenTickImage[6].gameObject.SetActive(true);
						CautionImage[6].gameObject.SetActive(false);
					}
				}
			}
				
		}


	}

	/// <summary>
	/// Unity calls Awake before Start, so this hide-all pass happens before Start turns on the
	/// icons for level 1. The loop starts at slot 1 and uses GreenTickImage.Length for both arrays,
	/// so CautionImage must be at least as long.
	/// </summary>
	void Awake()
	{
		for(int i = 1; i < GreenTickImage.Length ; i ++ )
		{
			GreenTickImage[i].gameObject.SetActive(false);
			CautionImage[i].gameObject.SetActive(false);
		}

		levelLockedPopUp.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{

				
		// Runs every frame, so the badge follows any change to SelectedLevel or OpenedLevel. With
		// OpenedLevel 3, levels 1 and 2 show the badge and level 3 does not.
		if(GameRecord.SelectedLevel  < GameRecord.OpenedLevel)
		{
			CompletedImage.gameObject.SetActive(true);
		}
		else
		{
			CompletedImage.gameObject.SetActive(false);		
		}



	}

	/// <summary>
	/// Moves to the next level, up to 10, and redraws it. A press at level 9 moves to 10 and leaves
	/// the forward button enabled. Only the next press, with indexNo already 10, disables it
	/// without moving.
	/// </summary>
	public void forwardArrowBtnFunc()
	{
		_refsoundManager.PlayBtnSound();
		// Any forward press re-enables the back arrow, which BackwardArrowBtnFunc disables on a
		// press at level 1.
		BackArrowBtn.interactable = true;

		if(indexNo < 10)
		{
			indexNo ++;
		// SelectedLevel is updated before the redraw, so Update and StartMissionBtnFunc see the
		// new level.
		GameRecord.SelectedLevel = indexNo;

			LevelNumber.text = indexNo.ToString();
			// The level list is reloaded from path on every move rather than kept from Start.
			levelcontainer container = levelcontainer.Load(path);

			foreach(Level level in container.Levels)
			{
				if(level.name == indexNo)
				{
					LevelDescription.text = level.description;
					LevelName.text = level.objective;
					Reward_text.text = level.reward.ToString();

					//Gun 1
					if(StoreRecord.EquipedGun == 1)
					{
						if(StoreRecord.Damage_1 < level.Damage)
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_1 >= level.Damage)
						{
							GreenTickImage[1].gameObject.SetActive(true);
							CautionImage[1].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Range_1 < level.range)
						{
							GreenTickImage[2].gameObject.SetActive(false);
							CautionImage[2].gameObject.SetActive(true);
						}
						else if(StoreRecord.Range_1 >= level.range)
						{
							GreenTickImage[2].gameObject.SetActive(true);
							CautionImage[2].gameObject.SetActive(false);
						}
						if(StoreRecord.Body_1 < level.stability)
						{
							GreenTickImage[3].gameObject.SetActive(false);
							CautionImage[3].gameObject.SetActive(true);
						}
						else if(StoreRecord.Body_1 >= level.stability)
						{
							GreenTickImage[3].gameObject.SetActive(true);
							CautionImage[3].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Zoom_1 < level.zoom)
						{
							GreenTickImage[4].gameObject.SetActive(false);
							CautionImage[4].gameObject.SetActive(true);
						}
						else if(StoreRecord.Zoom_1 >= level.zoom)
						{
							GreenTickImage[4].gameObject.SetActive(true);
							CautionImage[4].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Clipsize_1 < level.clipSize)
						{
							GreenTickImage[5].gameObject.SetActive(false);
							CautionImage[5].gameObject.SetActive(true);
						}
						else if(StoreRecord.Clipsize_1 >= level.clipSize)
						{
							GreenTickImage[5].gameObject.SetActive(true);
							CautionImage[5].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Reload_1 < level.reLoad)
						{
							GreenTickImage[6].gameObject.SetActive(false);
							CautionImage[6].gameObject.SetActive(true);
						}
						else if(StoreRecord.Reload_1 >= level.reLoad)
						{
							GreenTickImage[6].gameObject.SetActive(true);
							CautionImage[6].gameObject.SetActive(false);
						}
					}
					//Gun 2
					else if(StoreRecord.EquipedGun == 2)
					{
						if(StoreRecord.Damage_2 < level.Damage)
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_2 >= level.Damage)
						{
							GreenTickImage[1].gameObject.SetActive(true);
							CautionImage[1].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Range_2 < level.range)
						{
							GreenTickImage[2].gameObject.SetActive(false);
							CautionImage[2].gameObject.SetActive(true);
						}
						else if(StoreRecord.Range_2 >= level.range)
						{
							GreenTickImage[2].gameObject.SetActive(true);
							CautionImage[2].gameObject.SetActive(false);
						}
						if(StoreRecord.Body_2 < level.stability)
						{
							GreenTickImage[3].gameObject.SetActive(false);
							CautionImage[3].gameObject.SetActive(true);
						}
						else if(StoreRecord.Body_2 >= level.stability)
						{
							GreenTickImage[3].gameObject.SetActive(true);
							CautionImage[3].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Zoom_2 < level.zoom)
						{
							GreenTickImage[4].gameObject.SetActive(false);
							CautionImage[4].gameObject.SetActive(true);
						}
						else if(StoreRecord.Zoom_2 >= level.zoom)
						{
							GreenTickImage[4].gameObject.SetActive(true);
							CautionImage[4].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Clipsize_2 < level.clipSize)
						{
							GreenTickImage[5].gameObject.SetActive(false);
							CautionImage[5].gameObject.SetActive(true);
						}
						else if(StoreRecord.Clipsize_2 >= level.clipSize)
						{
							GreenTickImage[5].gameObject.SetActive(true);
							CautionImage[5].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Reload_2 < level.reLoad)
						{
							GreenTickImage[6].gameObject.SetActive(false);
							CautionImage[6].gameObject.SetActive(true);
						}
						else if(StoreRecord.Reload_2 >= level.reLoad)
						{
							GreenTickImage[6].gameObject.SetActive(true);
							CautionImage[6].gameObject.SetActive(false);
						}
					}
					else if(StoreRecord.EquipedGun == 3)
					{
						// Guns 3 to 5 go through ShowNeeds, which applies the same tick or caution
						// rule as the inline gun 1 and gun 2 blocks.
						ShowNeeds(level, StoreRecord.Damage_3, StoreRecord.Range_3, StoreRecord.Body_3, StoreRecord.Zoom_3, StoreRecord.Clipsize_3, StoreRecord.Reload_3);
					}
					else if(StoreRecord.EquipedGun == 4)
					{
						ShowNeeds(level, StoreRecord.Damage_4, StoreRecord.Range_4, StoreRecord.Body_4, StoreRecord.Zoom_4, StoreRecord.Clipsize_4, StoreRecord.Reload_4);
					}
					else if(StoreRecord.EquipedGun == 5)
					{
						ShowNeeds(level, StoreRecord.Damage_5, StoreRecord.Range_5, StoreRecord.Body_5, StoreRecord.Zoom_5, StoreRecord.Clipsize_5, StoreRecord.Reload_5);
					}
					else
					{
						// Reached when EquipedGun is outside 1 to 5. The texts are already
						// updated, but the icons keep the state left by the previously shown
						// level.
						Debug.Log("Above if is not working");
					}
					
				}
				
			}

		}

		else if(indexNo == 10)
		{
			ForwardArrowBtn.interactable = false;
		}
		// Set even on a press that changes nothing, such as one at level 10.
		flagForForward = true;

	}

	/// <summary>
	/// Mirrors forwardArrowBtnFunc, moving down to level 1 and redrawing. A press at level 2 moves
	/// to 1 and leaves the back arrow enabled; the next press at 1 disables it.
	/// </summary>
	public void BackwardArrowBtnFunc()
	{
		_refsoundManager.PlayBtnSound();

		// The decrement runs only from level 2 upward, so indexNo never drops below 1.
		if(indexNo >= 2)
		{
			ForwardArrowBtn.interactable = true;
			indexNo--;
			GameRecord.SelectedLevel = indexNo;
			Debug.Log("backward is working");
			LevelNumber.text = indexNo.ToString();
			levelcontainer container = levelcontainer.Load(path);
			foreach(Level level in container.Levels)
			{
				if(level.name == indexNo)
				{
					LevelDescription.text = level.description;
					LevelName.text = level.objective;
					Reward_text.text = level.reward.ToString();

					//Gun1
					if(StoreRecord.EquipedGun == 1)
					{
						if(StoreRecord.Damage_1 < level.Damage)
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_1 >= level.Damage)
						{
							GreenTickImage[1].gameObject.SetActive(true);
							CautionImage[1].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Range_1 < level.range)
						{
							GreenTickImage[2].gameObject.SetActive(false);
							CautionImage[2].gameObject.SetActive(true);
						}
						else if(StoreRecord.Range_1 >= level.range)
						{
							GreenTickImage[2].gameObject.SetActive(true);
							CautionImage[2].gameObject.SetActive(false);
						}
						if(StoreRecord.Body_1 < level.stability)
						{
							GreenTickImage[3].gameObject.SetActive(false);
							CautionImage[3].gameObject.SetActive(true);
						}
						else if(StoreRecord.Body_1 >= level.stability)
						{
							GreenTickImage[3].gameObject.SetActive(true);
							CautionImage[3].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Zoom_1 < level.zoom)
						{
							GreenTickImage[4].gameObject.SetActive(false);
							CautionImage[4].gameObject.SetActive(true);
						}
						else if(StoreRecord.Zoom_1 >= level.zoom)
						{
							GreenTickImage[4].gameObject.SetActive(true);
							CautionImage[4].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Clipsize_1 < level.clipSize)
						{
							GreenTickImage[5].gameObject.SetActive(false);
							CautionImage[5].gameObject.SetActive(true);
						}
						else if(StoreRecord.Clipsize_1 >= level.clipSize)
						{
							GreenTickImage[5].gameObject.SetActive(true);
							CautionImage[5].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Reload_1 < level.reLoad)
						{
							GreenTickImage[6].gameObject.SetActive(false);
							CautionImage[6].gameObject.SetActive(true);
						}
						else if(StoreRecord.Reload_1 >= level.reLoad)
						{
							GreenTickImage[6].gameObject.SetActive(true);
							CautionImage[6].gameObject.SetActive(false);
						}
					}
					//Gun2
					else if(StoreRecord.EquipedGun == 2)
					{
						if(StoreRecord.Damage_2 < level.Damage)
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_2 >= level.Damage)
						{
							GreenTickImage[1].gameObject.SetActive(true);
							CautionImage[1].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Range_2 < level.range)
						{
							GreenTickImage[2].gameObject.SetActive(false);
							CautionImage[2].gameObject.SetActive(true);
						}
						else if(StoreRecord.Range_2 >= level.range)
						{
							GreenTickImage[2].gameObject.SetActive(true);
							CautionImage[2].gameObject.SetActive(false);
						}
						if(StoreRecord.Body_2 < level.stability)
						{
							GreenTickImage[3].gameObject.SetActive(false);
							CautionImage[3].gameObject.SetActive(true);
						}
						else if(StoreRecord.Body_2 >= level.stability)
						{
							GreenTickImage[3].gameObject.SetActive(true);
							CautionImage[3].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Zoom_2 < level.zoom)
						{
							GreenTickImage[4].gameObject.SetActive(false);
							CautionImage[4].gameObject.SetActive(true);
						}
						else if(StoreRecord.Zoom_2 >= level.zoom)
						{
							GreenTickImage[4].gameObject.SetActive(true);
							CautionImage[4].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Clipsize_2 < level.clipSize)
						{
							GreenTickImage[5].gameObject.SetActive(false);
							CautionImage[5].gameObject.SetActive(true);
						}
						else if(StoreRecord.Clipsize_2 >= level.clipSize)
						{
							GreenTickImage[5].gameObject.SetActive(true);
							CautionImage[5].gameObject.SetActive(false);
						}
						
						if(StoreRecord.Reload_2 < level.reLoad)
						{
							GreenTickImage[6].gameObject.SetActive(false);
							CautionImage[6].gameObject.SetActive(true);
						}
						else if(StoreRecord.Reload_2 >= level.reLoad)
						{
							GreenTickImage[6].gameObject.SetActive(true);
							CautionImage[6].gameObject.SetActive(false);
						}
					}
					else if(StoreRecord.EquipedGun == 3)
					{
						// This handler has no fallback branch, so an EquipedGun outside 1 to 5
						// updates the texts but leaves the icons as they were.
						ShowNeeds(level, StoreRecord.Damage_3, StoreRecord.Range_3, StoreRecord.Body_3, StoreRecord.Zoom_3, StoreRecord.Clipsize_3, StoreRecord.Reload_3);
					}
					else if(StoreRecord.EquipedGun == 4)
					{
						ShowNeeds(level, StoreRecord.Damage_4, StoreRecord.Range_4, StoreRecord.Body_4, StoreRecord.Zoom_4, StoreRecord.Clipsize_4, StoreRecord.Reload_4);
					}
					else if(StoreRecord.EquipedGun == 5)
					{
						ShowNeeds(level, StoreRecord.Damage_5, StoreRecord.Range_5, StoreRecord.Body_5, StoreRecord.Zoom_5, StoreRecord.Clipsize_5, StoreRecord.Reload_5);
					}
				}
			
			}
		}

		else if(indexNo == 1)
		{
			BackArrowBtn.interactable = false;
		}
		// Like flagForForward, set on every press and never cleared.
		flagForBackward = true;
		
	}

	/// <summary>
	/// Level 1 always loads. Any other level loads when indexNo is at most GameRecord.OpenedLevel
	/// and an arrow flag is set, which holds once any arrow has been pressed. For example, with
	/// OpenedLevel 4, indexNo 3 loads, while indexNo 5 falls through to the locked check.
	/// </summary>
	public void StartMissionBtnFunc()
	{
		_refsoundManager.PlayBtnSound();

		if(indexNo == 1 )
		{
			GameRecord.SelectedLevel = indexNo;
			// indexNo % 10 prints levels 1 to 9 unchanged and prints 0 for level 10.
			Debug.Log ("Level " + (indexNo % 10) + " of mission " + GameRecord.SelectedMission + " is loaded");
			// Music is switched only when the sound manager was found; the scene load happens
			// either way.
			if(_refsoundManager != null)
			{
				_refsoundManager.Musicbtnoff();
				_refsoundManager.citymusicoffandon();
				_refsoundManager.reloadstart();
			}
			// Loads the scene by this name, which must be included in the build settings for the
			// load to succeed.
			Application.LoadLevel("city shooting final");
		}

		else if(indexNo <= GameRecord.OpenedLevel && flagForForward == true)
		{
			GameRecord.SelectedLevel = indexNo;
			Debug.Log ("Level " + (indexNo % 10) + " of mission " + GameRecord.SelectedMission + " is loaded");
			if(_refsoundManager != null)
			{
				_refsoundManager.Musicbtnoff();
				_refsoundManager.citymusicoffandon();
				_refsoundManager.reloadstart();
			}
			Application.LoadLevel("city shooting final");
		}

		else if(indexNo <= GameRecord.OpenedLevel && flagForBackward == true)
		{
			GameRecord.SelectedLevel = indexNo;
			Debug.Log ("Level " + (indexNo % 10) + " of mission " + GameRecord.SelectedMission +" is loaded");
			if(_refsoundManager != null)
			{
				_refsoundManager.Musicbtnoff();
				_refsoundManager.citymusicoffandon();
				_refsoundManager.reloadstart();
			}
			Application.LoadLevel("city shooting final");
		}
		else if(GameRecord.SelectedLevel > GameRecord.OpenedLevel)
		{
			Debug.Log("Level" + indexNo % 10 + " is locked");
			levelLockedPopUp.gameObject.SetActive(true);
		}
	}


	// The arrows' tick or caution for each of the six stats of guns 3 to 5, as Start sets them.
	void ShowNeeds(Level level, float damage, float range, float stability, float zoom, float clipSize, float reLoad)
	{
		// Slot 0 is padding so array indices line up with icon slots 1 to 6, and the loop skips
		// it. For example, damage 30 against a level Damage of 25 gives have[1] >= need[1], so
		// slot 1 shows the tick and hides the caution.
		float[] have = { 0, damage, range, stability, zoom, clipSize, reLoad };
		float[] need = { 0, level.Damage, level.range, level.stability, level.zoom, level.clipSize, level.reLoad };
		for(int i = 1; i < have.Length; i++)
		{
			GreenTickImage[i].gameObject.SetActive(have[i] >= need[i]);
			CautionImage[i].gameObject.SetActive(have[i] < need[i]);
		}
	}

	/// <summary>
	/// Only hides the pop-up and leaves the selected level unchanged.
	/// </summary>
	public void OkButtonLevelLockedPopUp()
	{
		levelLockedPopUp.gameObject.SetActive(false);
	}

}
