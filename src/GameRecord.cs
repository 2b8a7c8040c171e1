/*
 * Holds the game's fixed limits, a set of in-memory status flags, and many properties that save
 * settings and progress between sessions. Each property reads and writes one PlayerPrefs integer
 * under a key named after it, and returns a default when the key has not been saved yet. Most
 * setters quietly ignore a value outside their allowed range, so a failed write leaves the old
 * saved value in place. The static bools are not saved and are shared by every script that touches
 * them; GunController reads SelectedLevel and isZoomed and resets isPause. Unity writes
 * PlayerPrefs to disk on a normal quit or on PlayerPrefs.Save.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameRecord {

  #region Value Assignment

  /// <summary>
  /// Store page addresses. Because they are const, their values are copied into calling code at
  /// compile time, so callers must be recompiled to pick up a change.
  /// </summary>
  public const string rateUS = "https://play.google.com/store/apps/details?id=com.example.elite.sniper.frontline.assassin";
  public const string moregame = "https://play.google.com/store/apps/developer?id=Example+Studio";
  public const string Game1 = "https://play.google.com/store/apps/details?id=com.example.gunner.city.war";
  public const string Game2 = "https://play.google.com/store/apps/details?id=com.example.tank.battle.fury.russian3d";
  public const string Game3 = "https://play.google.com/store/apps/details?id=com.example.navy.gunner.x.war";

  /// <summary>
  /// Upper bound for the SelectedLevel, OpenedLevel and NumberLevelCompleted setters: with 30, a
  /// write of 31 is dropped, while 0 or a negative number is still stored.
  /// </summary>
  public const int TotlalLevels = 30; // Total Number of Total Levels in Game 
  /// <summary>
  /// Only the Damage_N_counter setters check this bound, so for example 11 is ignored there; the
  /// other upgrade counters accept any value.
  /// </summary>
  public const int LevelsPermission = 10; // Total Number of Permission to be given to Increas or decrease stats 
  /// <summary>
  /// Upper bound for SelectedMission, so a write of 4 is ignored.
  /// </summary>
  public const int TotalMissions = 3; // Total Number of Missions in Game
  /// <summary>
  /// Upper bound for SelectedGun.
  /// </summary>
  public const int TotalWeapons = 6; // Total Number of weapons in game 
  public const int TotalArmours = 3; // Total Number of Armour the Game
  public const int DefaultZoom = 30;//The field of view of the camera in degrees.
  public const int MaxFeildofView = 95;
	
	
	// bools defineing game staus 

  public static bool levelStarts = false;
  /// <summary>
  /// These flags live only in memory and reset on every launch. GunController.Start sets isPause to
  /// false, and its Update stops moving the camera while isPause is true.
  /// </summary>
  public static bool levelFailed = false;
  public static bool levelCompleted = false;
  public static bool isQuit = false;
  public static bool InGamePlayed;
  public static bool InGamePlay = false;
  public static bool ispanicsound = false;
  public static bool isZoomed;
  public static bool isShootFired = false;
  public static bool isMissionSuccessfull;

  public static bool isPause;
  public static bool isGameOver;
  public static bool isDeathAnimationPlayed = false;
  #endregion

  /// <summary>
  /// Negative values are dropped, so subtracting more coins than the player has leaves the old
  /// balance unchanged. There is no upper limit. Reads give 0 when the key has never been saved.
  /// </summary>
  public static int CollectedCoins {
    set {
      if (value>=0) {
                PlayerPrefs.SetInt ("CollectedCoins", value);  }
      }
    get {
      return PlayerPrefs.GetInt ("CollectedCoins",0);
    }
  }



  /// <summary>
  /// Only an upper bound is checked: a write of 150 is ignored, but -5 is stored.
  /// </summary>
  public static int CalculatedXp {
    set {
      if (value<=100) {
        PlayerPrefs.SetInt("CalculatedXp",value);
      }
    }
    get{
      return PlayerPrefs.GetInt ("CalculatedXp",0);
    }
  }


  #region Mission, Level & Weapon 
  /// <summary>
  /// Writes above TotalMissions are ignored. Reads give 1 when the key has never been saved, so
  /// mission numbering starts at 1.
  /// </summary>
  public static int SelectedMission {
    set {
      if (value <= TotalMissions) {
        PlayerPrefs.SetInt ("SelectedMission", value);
      }
    }
    get {
      return PlayerPrefs.GetInt ("SelectedMission", 1);
    }
  }

  /// <summary>
  /// GunController uses this number directly as an index into its LevelsPosition array and compares
  /// it with level data names. With the default of 1, index 0 of that array is not used.
  /// </summary>
  public static int SelectedLevel {
    set {
      if (value <= TotlalLevels) {
        PlayerPrefs.SetInt ("SelectedLevel", value);
      }
    }
    get {
      return PlayerPrefs.GetInt ("SelectedLevel", 1);
    }
  }
  /// <summary>
  /// Has the same upper bound as SelectedLevel but is kept under its own key, so changing one never
  /// changes the other.
  /// </summary>
  public static int OpenedLevel {
    set {
      if (value <= TotlalLevels) {
        PlayerPrefs.SetInt ("OpenedLevel", value);
      }
    }
    get {
      return PlayerPrefs.GetInt ("OpenedLevel", 1);
    }
  }
	/// <summary>
	/// Values above TotalWeapons are ignored. The default is 1.
	/// </summary>
	public static int SelectedGun {
		set {
			if (value <= TotalWeapons) {
				PlayerPrefs.SetInt ("SelectedGun", value);
			}
		}
		get {
			return PlayerPrefs.GetInt ("SelectedGun", 1);
		}
	}

  /// <summary>
  /// Accepts any value up to 2, negatives included. The default is 0.
  /// </summary>
  public static int AimInvoker
  {
    set
    {
      if (value <= 2)
      {
        PlayerPrefs.SetInt("AimInvoker", value);
      }
    }
    get
    {
      return PlayerPrefs.GetInt("AimInvoker", 0);
    }
  }


  /// <summary>
  /// Has the same rule as AimInvoker: a value up to 2 is stored and 3 is ignored.
  /// </summary>
  public static int FireButton
  {
    set
    {
      if (value <= 2)
      {
        PlayerPrefs.SetInt("FireButton", value);
      }
    }
    get
    {
      return PlayerPrefs.GetInt("FireButton", 0);
    }
  }


  /// <summary>
  /// Only 0 or 1 is stored. Any other value, such as 2, leaves the saved setting unchanged.
  /// </summary>
  public static int ReloadButton
  {
    set
    {
      if (value==1||value==0)
      {
        PlayerPrefs.SetInt("ReloadButton", value);
      }
    }
    get
    {
      return PlayerPrefs.GetInt("ReloadButton", 0);
    }
  }

  /// <summary>
  /// Has the same 0 or 1 rule as ReloadButton, under its own key.
  /// </summary>
  public static int SwithButton
  {
    set
    {
      if (value == 1 || value == 0)
      {
        PlayerPrefs.SetInt("SwithButton", value);
      }
    }
    get
    {
      return PlayerPrefs.GetInt("SwithButton", 0);
    }
  }

	#endregion

	#region Weapons Clip Set And Get

  
		/// <summary>
		/// Stores every value without a check, while the clip size setters for weapons 2 to 5 drop
		/// values below 1. Each clip size reads as 1 when it has never been saved.
		/// </summary>
		public static int weapon1ClipSize
		{
			set
			{
				PlayerPrefs.SetInt("weapon1ClipSize", value );
			}

			get
			{				
				return PlayerPrefs.GetInt ("weapon1ClipSize", 1);
			}
		}

		public static int weapon2ClipSize
		{
			set
			{
				// A write of 0 or a negative number is ignored, so this clip size never becomes
				// smaller than 1 through this setter.
				if (value >= 1) {
					PlayerPrefs.SetInt("weapon2ClipSize", value );
				}
			}
			get
			{				
				return PlayerPrefs.GetInt ("weapon2ClipSize", 1);
			}
		}

		public static int weapon3ClipSize
		{
			set
			{
				if (value >= 1) {
					PlayerPrefs.SetInt("weapon3ClipSize", value );
				}
			}
			get
			{				
				return PlayerPrefs.GetInt ("weapon3ClipSize", 1);
			}
		}


		public static int weapon4ClipSize
		{
			set
			{
				if (value >= 1) {
					PlayerPrefs.SetInt("weapon4ClipSize", value );
				}
			}
			get
			{				
				return PlayerPrefs.GetInt ("weapon4ClipSize", 1);
			}
		}

		public static int weapon5ClipSize
		{
			set
			{
				if (value >= 1) {
					PlayerPrefs.SetInt("weapon5ClipSize", value );
				}
			}
			get
			{				
				return PlayerPrefs.GetInt ("weapon5ClipSize", 1);
			}
		}

	#endregion


  #region Weapons VendingMachine Ability

		/// <summary>
		/// Unlike the level properties, this reads as 0 when unsaved, and it is capped at
		/// TotlalLevels.
		/// </summary>
		public static int NumberLevelCompleted
		{
			set {
				if (value <= TotlalLevels) {
					PlayerPrefs.SetInt ("NumberLevelCompleted", value);
				}
			}
			get {
				return PlayerPrefs.GetInt ("NumberLevelCompleted", 0);
			}
		}

    // Weapon 1
    public static int Damage_1_counter {
      set {
        // Damage writes above 10 are ignored. Every per-weapon counter reads as 1 when unsaved.
        if (value <= LevelsPermission) {
          PlayerPrefs.SetInt ("Damage_1_counter",value);        
        }
      }
      get{
        return PlayerPrefs.GetInt ("Damage_1_counter", 1);
      }
    }

    /// <summary>
    /// This setter and the other Range, Reload, Zoom, stability and ClipSize counter setters store
    /// any integer.
    /// </summary>
    public static int Range_1_counter {
      set {
        PlayerPrefs.SetInt ("Range_1_counter",value); 
      }
      get{
        return PlayerPrefs.GetInt ("Range_1_counter", 1);
      }
    }

    public static int Reload_1_counter {
      set {
        PlayerPrefs.SetInt ("Reload_1_counter",value); 
      }
      get{
        return PlayerPrefs.GetInt ("Reload_1_counter", 1);
      }
    }

    public static int Zoom_1_counter {
      set {
        PlayerPrefs.SetInt ("Zoom_1_counter",value); 
      }
      get{
        return PlayerPrefs.GetInt ("Zoom_1_counter", 1);
      }
    }

    public static int stability_1_counter {
      set {
        PlayerPrefs.SetInt ("stability_1_counter",value); 
      }
      get{
        return PlayerPrefs.GetInt ("stability_1_counter", 1);
      }
    }

    /// <summary>
    /// Uses its own key, separate from weapon1ClipSize, so changing one does not change the other.
    /// </summary>
    public static int ClipSize_1_counter {
      set {
        PlayerPrefs.SetInt ("ClipSize_1_counter",value);       
      }
      get{
        return PlayerPrefs.GetInt ("ClipSize_1_counter", 1);
      }
    }
    //----------- end weapon1 

    // Weapon 2
    public static int Damage_2_counter {
      set {
        // Weapon 2 uses the same pattern: only Damage is capped at LevelsPermission.
        if (value <= LevelsPermission) {
          PlayerPrefs.SetInt ("Damage_2_counter",value);       
        }
      }
      get{
        return PlayerPrefs.GetInt ("Damage_2_counter", 1);
      }
    }

    public static int Range_2_counter {
      set {
        PlayerPrefs.SetInt ("Range_2_counter",value);       
      }
      get{
        return PlayerPrefs.GetInt ("Range_2_counter", 1);
      }
    }

    public static int Reload_2_counter {
      set {
        PlayerPrefs.SetInt ("Reload_2_counter",value);       
      }
      get{
        return PlayerPrefs.GetInt ("Reload_2_counter", 1);
      }
    }

    public static int Zoom_2_counter {
      set {
        PlayerPrefs.SetInt ("Zoom_2_counter",value);       
      }
      get{
        return PlayerPrefs.GetInt ("Zoom_2_counter", 1);
      }
    }

    public static int stability_2_counter {
      set {
        PlayerPrefs.SetInt ("stability_2_counter",value);   
      }
      get{
        return PlayerPrefs.GetInt ("stability_2_counter", 1);
      }
    }

    public static int ClipSize_2_counter {
      set {
        PlayerPrefs.SetInt ("ClipSize_2_counter",value);       
      }
      get{
        return PlayerPrefs.GetInt ("ClipSize_2_counter", 1);
      }
    }
    //------------ end weapon2

    // Weapon 3
    public static int Damage_3_counter {
      set {
        // Weapon 3 keys follow the same name pattern with the suffix _3_counter.
        if (value <= LevelsPermission) {
          PlayerPrefs.SetInt ("Damage_3_counter",value);       
        }
      }
      get{
        return PlayerPrefs.GetInt ("Damage_3_counter", 1);
      }
    }

    public static int Range_3_counter {
      set {
        PlayerPrefs.SetInt ("Range_3_counter",value);     
      }
      get{
        return PlayerPrefs.GetInt ("Range_3_counter", 1);
      }
    }

    public static int Reload_3_counter {
      set {
        PlayerPrefs.SetInt ("Reload_3_counter",value);    
      }
      get{
        return PlayerPrefs.GetInt ("Reload_3_counter", 1);
      }
    }

    public static int Zoom_3_counter {
      set {
        PlayerPrefs.SetInt ("Zoom_3_counter",value);       
      }
      get{
        return PlayerPrefs.GetInt ("Zoom_3_counter", 1);
      }
    }

    public static int stability_3_counter {
      set {
        PlayerPrefs.SetInt ("stability_3_counter",value);    
      }
      get{
        return PlayerPrefs.GetInt ("stability_3_counter", 1);
      }
    }

    public static int ClipSize_3_counter {
      set {
        PlayerPrefs.SetInt ("ClipSize_3_counter",value); 
      }
      get{
        return PlayerPrefs.GetInt ("ClipSize_3_counter", 1);
      }
    }
    //------------ end weapon3

    // Weapon 4
    public static int Damage_4_counter {
      set {
        // Weapon 4 keeps the Damage cap. Its other counters have no range check.
        if (value <= LevelsPermission) {
          PlayerPrefs.SetInt ("Damage_4_counter",value);     
        }
      }
      get{
        return PlayerPrefs.GetInt ("Damage_4_counter", 1);
      }
    }

    public static int Range_4_counter {
      set {
        PlayerPrefs.SetInt ("Range_4_counter",value);     
      }
      get{
        return PlayerPrefs.GetInt ("Range_4_counter", 1);
      }
    }

    public static int Reload_4_counter {
      set {
        PlayerPrefs.SetInt ("Reload_4_counter",value);     
      }
      get{
        return PlayerPrefs.GetInt ("Reload_4_counter", 1);
      }
    }

    public static int Zoom_4_counter {
      set {
        PlayerPrefs.SetInt ("Zoom_4_counter",value);       
      }
      get{
        return PlayerPrefs.GetInt ("Zoom_4_counter", 1);
      }
    }

    public static int stability_4_counter {
      set {
        PlayerPrefs.SetInt ("stability_4_counter",value);     
      }
      get{
        return PlayerPrefs.GetInt ("stability_4_counter", 1);
      }
    }

    public static int ClipSize_4_counter {
      set {
        PlayerPrefs.SetInt ("ClipSize_4_counter",value); 
      }
      get{
        return PlayerPrefs.GetInt ("ClipSize_4_counter", 1);
      }
    }
    //------------ end weapon4

    // Weapon 5
    public static int Damage_5_counter {
      set {
        // Weapon 5's Damage counter is the last one capped at LevelsPermission.
        if (value <= LevelsPermission) {
          PlayerPrefs.SetInt ("Damage_5_counter",value);   
        }
      }
      get{
        return PlayerPrefs.GetInt ("Damage_5_counter", 1);
      }
    }

    public static int Range_5_counter {
      set {
        PlayerPrefs.SetInt ("Range_5_counter",value);   
      }
      get{
        return PlayerPrefs.GetInt ("Range_5_counter", 1);
      }
    }

    public static int Reload_5_counter {
      set {
        PlayerPrefs.SetInt ("Reload_5_counter",value);    
      }
      get{
        return PlayerPrefs.GetInt ("Reload_5_counter", 1);
      }
    }

    public static int Zoom_5_counter {
      set {
        PlayerPrefs.SetInt ("Zoom_5_counter",value);       
      }
      get{
        return PlayerPrefs.GetInt ("Zoom_5_counter", 1);
      }
    }

    public static int stability_5_counter {
      set {
        PlayerPrefs.SetInt ("stability_5_counter",value);       
      }
      get{
        return PlayerPrefs.GetInt ("stability_5_counter", 1);
      }
    }

    /// <summary>
    /// Like the other ClipSize counters, this is saved under its own key, separate from
    /// weapon5ClipSize.
    /// </summary>
    public static int ClipSize_5_counter {
      set {
        PlayerPrefs.SetInt ("ClipSize_5_counter",value);     
      }
      get{
        return PlayerPrefs.GetInt ("ClipSize_5_counter", 1);
      }
    }
    //------------ end weapon5
#endregion 
    void Start () {
		
	}
	
	void Update () {
		
	}
}
