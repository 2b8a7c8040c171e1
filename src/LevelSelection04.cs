/*
 * Drives one mission's level-select panel: it keeps a level position from 1 to 10, finds the level
 * record whose name equals that position plus 20, shows its description, objective and reward, and
 * sets a tick or a caution icon for each of six stats of the equipped gun. Start,
 * forwardArrowBtnFunc and BackwardArrowBtnFunc each run the same lookup and icon logic on the same
 * fields, so a change to one copy must be made in all three. The arrow handlers also move
 * GameRecord.SelectedLevel one step with indexNo, and Update reads it every frame to show the
 * completed marker. StartMissionBtnFunc sets GameRecord.SelectedLevel to the chosen level and
 * loads the shooting scene when the level is open, or shows the locked popup otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelSelection04 : MonoBehaviour {
	/// <summary>
	/// Passed to levelcontainer.Load every time the panel refreshes, so Start and both arrow
	/// handlers all read level data from the same source.
	/// </summary>
	public const string path = "Items";
	/// <summary>
	/// Found by tag in Start; every button handler calls it first, so no handler may run before
	/// Start has filled it in.
	/// </summary>
	private SoundManager _refsoundManager;
	private SettingMenu _reftosettingmenu;
	
	/// <summary>
	/// Shows the current level's reward, turned into text with ToString.
	/// </summary>
	public Text Reward_text;
	
	/// <summary>
	/// Hidden in Awake, shown by StartMissionBtnFunc when the level is locked, and hidden again
	/// only by OkButtonLevelLockedPopUp.
	/// </summary>
	public Image levelLockedPopUp;
	/// <summary>
	/// Each stat uses the same index in this array and in CautionImage: 1 damage, 2 range, 3 Body
	/// against stability, 4 zoom, 5 clip size, 6 reload. Index 0 is never touched here, and both
	/// arrays need at least seven elements or the first stat check throws IndexOutOfRangeException.
	/// </summary>
	public Image[] GreenTickImage;
	public Image[] CautionImage;
	
	/// <summary>
	/// Set true at the end of every forward click and never cleared here; StartMissionBtnFunc only
	/// opens levels past the first once one of these two flags is set.
	/// </summary>
	private bool flagForForward;
	private bool flagForBackward;
	
	public Text LevelDescription;
	public Text LevelNumber;
	public Text LevelName;

	/// <summary>
	/// Position within the mission, kept between 1 and 10 by the arrow handlers; the level record
	/// it stands for is the one named indexNo + 20, so position 1 maps to 21 and position 10 to 30.
	/// </summary>
	private int indexNo=1;

	/// <summary>
	/// The arrow handlers switch these on and off, and each also re-enables the opposite button, so
	/// moving one way always makes the other way clickable again.
	/// </summary>
	public Button ForwardArrowBtn;
	public Button BackArrowBtn;

	/// <summary>
	/// Switched every frame by Update, never by the arrow handlers themselves.
	/// </summary>
	public Image CompletedImage;
	public Button StartMissionBtn;



	/// <summary>
	/// Fills the panel for the starting position (indexNo 1, record 21) with the same lookup and
	/// icon logic the arrow handlers use. LevelNumber is not written here, so it shows whatever the
	/// scene holds until the first arrow click.
	/// </summary>
	void Start () 
	{
		
		// The scene must hold an object tagged SoundManager that carries a SoundManager component;
		// if FindGameObjectWithTag returns null, the GetComponent call throws before anything else
		// in Start runs.
		_refsoundManager =GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
		_reftosettingmenu =FindObjectOfType<SettingMenu>();

		// Loaded fresh on each refresh rather than kept in a field, so every lookup reads the
		// current data from path.
		levelcontainer container = levelcontainer.Load(path);
		
		// Every record is scanned with no break, so if two records share a name the last one wins;
		// if none matches, the texts and icons keep their earlier values.
		foreach(Level level in container.Levels)
		{	
			// level.name is compared as a number; with indexNo 1 this looks for the record named
			// 21.
			if(level.name == indexNo+20)
			{
				LevelDescription.text = level.description;
				LevelName.text=level.objective;
				
				// Shows the reward as its plain ToString form, with no formatting.
				Reward_text.text=level.reward.ToString();
				


				// EquipedGun picks which numbered set of StoreRecord stats is checked (Damage_1
				// for gun 1, Damage_2 for gun 2, and so on); a value outside 1 to 5 matches no
				// branch and leaves all icons as they were.
				if(StoreRecord.EquipedGun==1)
				{

					
					// A stat below the level's need shows the caution icon and hides the tick;
					// equal or higher does the reverse, so exactly one icon of each pair is on.
					// Example: Damage_1 40 against level.Damage 40 fails the < test and shows the
					// tick, while 39 shows the caution.
					if(StoreRecord.Damage_1 <level.Damage) 
					{
						GreenTickImage[1].gameObject.SetActive(false);
						CautionImage[1].gameObject.SetActive(true);
					}
					else if(StoreRecord.Damage_1 >=level.Damage)
					{
						GreenTickImage[1].gameObject.SetActive(true);
						CautionImage[1].gameObject.SetActive(false);
					}

					// Range uses slot 2 with the same rule: below level.range shows caution, equal
					// or above shows the tick.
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
					
					// Body is checked against level.stability and drives slot 3.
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
					
					// Zoom drives slot 4; as with every stat here, a higher value counts as
					// better.
					if(StoreRecord.Zoom_1 < level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(false);
						CautionImage[4].gameObject.SetActive(true);
					}
					else if(StoreRecord.Zoom_1 >=level.zoom)
					{
						GreenTickImage[4].gameObject.SetActive(true);
						CautionImage[4].gameObject.SetActive(false);
					}
					
					// Clip size drives slot 5.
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
					
					// Reload uses the same < test as the others, so a higher reload value passes
					// and a lower one shows the caution icon in slot 6.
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
				else if(StoreRecord.EquipedGun==2)
				{
					
					
					// Gun 2 runs the same six checks on the _2 stats, writing to the same icon
					// slots.
					if(StoreRecord.Damage_2 <level.Damage) 
					{
						GreenTickImage[1].gameObject.SetActive(false);
						CautionImage[1].gameObject.SetActive(true);
					}
					else if(StoreRecord.Damage_2 >=level.Damage)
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
					else if(StoreRecord.Zoom_2 >=level.zoom)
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

				else if(StoreRecord.EquipedGun==3)
				{
					
					
					// Gun 3 uses the _3 stats with the same slot order.
					if(StoreRecord.Damage_3 <level.Damage) 
					{
						GreenTickImage[1].gameObject.SetActive(false);
						CautionImage[1].gameObject.SetActive(true);
					}
					else if(StoreRecord.Damage_3 >=level.Damage)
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
					else if(StoreRecord.Zoom_3 >=level.zoom)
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

				else if(StoreRecord.EquipedGun==4)
				{
					
					
					// Gun 4 uses the _4 stats.
					if(StoreRecord.Damage_4 <level.Damage) 
					{
						GreenTickImage[1].gameObject.SetActive(false);
						CautionImage[1].gameObject.SetActive(true);
					}
					else if(StoreRecord.Damage_4 >=level.Damage)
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
					else if(StoreRecord.Zoom_4 >=level.zoom)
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
				else if(StoreRecord.EquipedGun==5)
				{
					
					
					// Gun 5 uses the _5 stats; this is the last branch, so any other gun number
					// leaves the icons unchanged.
					if(StoreRecord.Damage_5 <level.Damage) 
					{
						GreenTickImage[1].gameObject.SetActive(false);
						CautionImage[1].gameObject.SetActive(true);
					}
					else if(StoreRecord.Damage_5 >=level.Damage)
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
					else if(StoreRecord.Zoom_5 >=level.zoom)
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
	/// Unity runs Awake before Start, so the popup is already hidden when the panel first appears.
	/// </summary>
	void Awake()
	{
		// Without this, a popup left active in the scene would show as soon as the panel opens.
		levelLockedPopUp.gameObject.SetActive(false);
	}

	/// <summary>
	/// Runs every frame and only reads GameRecord, so the completed marker follows any change made
	/// to SelectedLevel or OpenedLevel.
	/// </summary>
	void Update () 
	{
		// Shows the marker when the selected level is below the highest opened one. Example:
		// SelectedLevel 22 and OpenedLevel 24 show it; with OpenedLevel 22 it is hidden. The
		// result depends on SelectedLevel matching indexNo + 20, which the arrow handlers keep
		// only by moving both together.
		if(GameRecord.SelectedLevel < GameRecord.OpenedLevel)
		{//opened
			
			CompletedImage.gameObject.SetActive(true);
		}
		else
		{
			CompletedImage.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Moves one level forward and refreshes the texts and icons for it. The stat checks below
	/// repeat those in Start and must be kept the same.
	/// </summary>
	public void forwardArrowBtnFunc()
	{
		// Uses the sound manager found in Start; if Start has not run, this call throws.
		_refsoundManager.PlayBtnSound();
		// Any forward click means a previous level now exists, so the back arrow is made clickable
		// before the bound check.
		BackArrowBtn.interactable =true;
		// indexNo never goes past 10.
		if(indexNo<10)
		{
			// Advances the position; the record looked up below is named indexNo + 20 with this
			// new value.
			indexNo++;
			
			// Moved with indexNo so that the gap between them stays fixed; Update relies on that
			// gap to show the completed marker for the right level.
			GameRecord.SelectedLevel ++;
			// The level number text shows the 1 to 10 position, not the record name.
			LevelNumber.text = indexNo.ToString();
			
			// The container is loaded again, so data changes made since Start are picked up here.
			levelcontainer container = levelcontainer.Load(path);

			foreach(Level level in container.Levels)
			{
				// With indexNo now 3, this finds the record named 23.
				if(level.name== indexNo+20)
				{
					LevelDescription.text = level.description;
					LevelName.text=level.objective;
					
					Reward_text.text=level.reward.ToString();
					



					// Same gun selection as in Start; unlike there, an unmatched gun number
					// reaches the log line at the end of this chain.
					if(StoreRecord.EquipedGun==1)
					{
						
						
						// Caution when the gun's damage is below the level's, tick otherwise; the
						// two branches between them cover every case.
						if(StoreRecord.Damage_1 <level.Damage) 
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_1 >=level.Damage)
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
						else if(StoreRecord.Zoom_1 >=level.zoom)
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
					else if(StoreRecord.EquipedGun==2)
					{
						
						
						// Gun 2 branch, the same six checks on the _2 stats.
						if(StoreRecord.Damage_2 <level.Damage) 
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_2 >=level.Damage)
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
						else if(StoreRecord.Zoom_2 >=level.zoom)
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
					
					else if(StoreRecord.EquipedGun==3)
					{
						
						
						// Gun 3 branch on the _3 stats.
						if(StoreRecord.Damage_3 <level.Damage) 
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_3 >=level.Damage)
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
						else if(StoreRecord.Zoom_3 >=level.zoom)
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
					
					else if(StoreRecord.EquipedGun==4)
					{
						
						
						// Gun 4 branch on the _4 stats.
						if(StoreRecord.Damage_4 <level.Damage) 
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_4 >=level.Damage)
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
						else if(StoreRecord.Zoom_4 >=level.zoom)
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
					else if(StoreRecord.EquipedGun==5)
					{
						
						
						// Gun 5 branch on the _5 stats.
						if(StoreRecord.Damage_5 <level.Damage) 
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_5 >=level.Damage)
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
						else if(StoreRecord.Zoom_5 >=level.zoom)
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

					else{

						// Reached only when a matching record is found and EquipedGun is not 1 to
						// 5; the icons then keep their earlier state.
						Debug.Log("Above if is not working");

						}
					
					}
				
				
				}
		}
		else if(indexNo==10)
		{
			// Runs only when a click arrives while indexNo is already 10. Example: at 9 a click
			// moves to 10 and the button stays clickable; the next click changes nothing else and
			// switches it off.
			ForwardArrowBtn.interactable=false;
		}
		// Set even when the position did not move, which lets StartMissionBtnFunc accept open
		// levels from then on.
		flagForForward =true;
	}
	/// <summary>
	/// Moves one level back; it mirrors forwardArrowBtnFunc, and its stat checks must stay the same
	/// as those in Start.
	/// </summary>
	public void BackwardArrowBtnFunc()
	{
		_refsoundManager.PlayBtnSound();
		// Any back click means a next level exists, so the forward arrow becomes clickable again.
		ForwardArrowBtn.interactable=true;
		// Only moves back when at least position 2, so indexNo never drops below 1.
		if(indexNo>=2)
		{
			indexNo--;
			
			// Kept in step with indexNo, just as the forward handler does.
			GameRecord.SelectedLevel --;
			Debug.Log("backward is working");
			
			LevelNumber.text = indexNo.ToString();
			// Reloaded on each click, as in the forward handler.
			levelcontainer container = levelcontainer.Load(path);
			foreach(Level level in container.Levels)
			{
				// Example: going from 4 back to 3 looks for the record named 23.
				if(level.name == indexNo+20)
				{
					
					LevelDescription.text = level.description;
					LevelName.text=level.objective;
					
					Reward_text.text=level.reward.ToString();
					
					// Gun selection as in Start; there is no final else here, so an unknown gun
					// number just leaves the icons unchanged.
					if(StoreRecord.EquipedGun==1)
					{
						
						
						// Slot 1 shows the caution icon when gun 1's damage is below the level's
						// need.
						if(StoreRecord.Damage_1 <level.Damage) 
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_1 >=level.Damage)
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
						else if(StoreRecord.Zoom_1 >=level.zoom)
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
					else if(StoreRecord.EquipedGun==2)
					{
						
						
						// Gun 2 branch on the _2 stats.
						if(StoreRecord.Damage_2 <level.Damage) 
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_2 >=level.Damage)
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
						else if(StoreRecord.Zoom_2 >=level.zoom)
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
					
					else if(StoreRecord.EquipedGun==3)
					{
						
						
						// Gun 3 branch on the _3 stats.
						if(StoreRecord.Damage_3 <level.Damage) 
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_3 >=level.Damage)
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
						else if(StoreRecord.Zoom_3 >=level.zoom)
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
					
					else if(StoreRecord.EquipedGun==4)
					{
						
						
						// Gun 4 branch on the _4 stats.
						if(StoreRecord.Damage_4 <level.Damage) 
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_4 >=level.Damage)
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
						else if(StoreRecord.Zoom_4 >=level.zoom)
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
					else if(StoreRecord.EquipedGun==5)
					{
						
						
						// Gun 5 branch on the _5 stats.
						if(StoreRecord.Damage_5 <level.Damage) 
						{
							GreenTickImage[1].gameObject.SetActive(false);
							CautionImage[1].gameObject.SetActive(true);
						}
						else if(StoreRecord.Damage_5 >=level.Damage)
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
						else if(StoreRecord.Zoom_5 >=level.zoom)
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
				}}
		else if(indexNo==1) 
		{
			// Like the forward bound, this runs on a click made while already at 1: moving from 2
			// to 1 keeps the button clickable, and the next click switches it off.
			BackArrowBtn.interactable =false;
		}
		// Set on every back click, even at position 1.
		flagForBackward= true;
	}
	/// <summary>
	/// Starts the shown level or shows the locked popup. The checks below form one chain, so one
	/// call loads the level once or shows the popup.
	/// </summary>
	public void StartMissionBtnFunc()
	{

		// These four sound calls run on every press, before any check, even when the level turns
		// out to be locked.
		_refsoundManager.PlayBtnSound();
		_refsoundManager.Musicbtnoff();
		_refsoundManager.citymusicoffandon();
		_refsoundManager.reloadstart();

		// Position 1 loads with no check of OpenedLevel and no need for an arrow flag.
		if(indexNo ==1)
		{
			// Turns the position back into a record number, e.g. indexNo 1 gives 21; the loaded
			// scene is expected to read this value.
			GameRecord.SelectedLevel =indexNo+20;
			// indexNo % 10 gives 1 to 9 for the first nine positions and 0 for position 10.
			Debug.Log("Level "+ indexNo%10+ " of mission "+GameRecord.SelectedMission +" is loaded");
			

			_refsoundManager.Musicbtnoff();
			_refsoundManager.citymusicoffandon();
			_refsoundManager.reloadstart();
			// Application.LoadLevel loads the scene by its name, so the scene must be in the build
			// under exactly this name.
			Application.LoadLevel("city shooting final");
		}
		// A level opens when its record number is at most OpenedLevel and a forward click has
		// happened. Example: indexNo 3 and OpenedLevel 24 give 23 ≤ 24 and load.
		else if(indexNo+20 <= GameRecord.OpenedLevel && flagForForward==true)
		{
			GameRecord.SelectedLevel =indexNo+20;
			Debug.Log("Level "+ indexNo%10+ " of mission "+GameRecord.SelectedMission +" is loaded");
			

			_refsoundManager.Musicbtnoff();
			_refsoundManager.citymusicoffandon();
			_refsoundManager.reloadstart();
			Application.LoadLevel("city shooting final");
		}
		else if(indexNo+20<=GameRecord.OpenedLevel && flagForBackward==true)
		{
			GameRecord.SelectedLevel =indexNo+20;
			Debug.Log("Level "+ indexNo%10+ " of mission "+GameRecord.SelectedMission +" is loaded");
			

			_refsoundManager.Musicbtnoff();
			_refsoundManager.citymusicoffandon();
			_refsoundManager.reloadstart();
			Application.LoadLevel("city shooting final");
		}
		else if(indexNo+20 > GameRecord.OpenedLevel)
		{
			//locked
			Debug.Log("Level" + indexNo%10 +" is locked");
			// Shown for any position after the first whose record number is above OpenedLevel.
			levelLockedPopUp.gameObject.SetActive(true);
		}
		
	}
	/// <summary>
	/// Wired to the popup's OK button; it only hides the popup and changes no level state.
	/// </summary>
	public void OkButtonLevelLockedPopUp()
	{
		levelLockedPopUp.gameObject.SetActive(false);
	}
}
