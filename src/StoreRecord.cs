/*
 * Holds the shop prices and the player's saved shop state. Prices, counts and upgrade caps are
 * compile-time constants. Each static property wraps one PlayerPrefs key: the getter reads it with
 * a fixed fallback and the setter writes it straight back, so this class caches nothing. Integer
 * keys hold currency, ammo, ownership flags and selections. Float keys hold per-weapon stats, each
 * as a base and an Up value numbered 1 to 5. Deleting all PlayerPrefs, as
 * MainMenuScene02.ResetGame does, returns every property to its fallback.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;


/// <summary>
/// The shown code never creates an instance. All state is static and lives in PlayerPrefs, so every
/// reader sees whatever the last setter wrote, whichever script wrote it.
/// </summary>
public class StoreRecord
{
    //Total Weapons
    public const int totalWeapons = 5;

    //Cost Of Weapons
    public const int Weapon1Cost = 100;
    /// <summary>
    /// Weapon prices for weapons 2 to 5 rise from 6000 to 16000. The numeric suffix lines up with
    /// the _1 to _5 stat properties further down, and weapon 1 costs only 100.
    /// </summary>
    public const int Weapon2Cost = 6000;
    public const int Weapon3Cost = 10000;
    public const int Weapon4Cost = 13000;
    public const int Weapon5Cost = 16000;

    //Cost Of Armors
    public const int Armor1Cost = 100;
    /// <summary>
    /// Four armor prices of 100, 500, 1000 and 1500, one for each armor counted by TotalArmor.
    /// </summary>
    public const int Armor2Cost = 500;
    public const int Armor3Cost = 1000;
    public const int Armor4Cost = 1500;


    //Cost Of MediPacks
    public const int Medipack1Cost = 100;
    /// <summary>
    /// Medipack prices follow the same 100, 500, 1000, 1500 ladder as the armor prices.
    /// </summary>
    public const int Medipack2Cost = 500;
    public const int Medipack3Cost = 1000;
    public const int Medipack4Cost = 1500;

    //Upgrade cost
    public const int Damage = 50;
    /// <summary>
    /// Upgrade prices are plain values. Nothing in this class scales them by how many upgrades were
    /// bought, so any price growth per level has to come from the caller.
    /// </summary>
    public const int Range = 50;
    public const int stability = 50;
    public const int ReloadSpeed = 3;
    public const int clipsize = 8;


    //Cost Of Bullets Packs
    public const int Pack1Cost = 2500;
    /// <summary>
    /// Pack prices rise with the suffix, from 2500 for Pack1Cost to 17000 for Pack25Cost. They are
    /// ints, like the coin total they are compared against.
    /// </summary>
    public const int Pack3Cost = 5500;
    public const int Pack5Cost = 9500;
    public const int Pack10Cost = 11500;
    public const int Pack15Cost = 14500;
    public const int Pack25Cost = 17000;

    //Weapon Upgrade Limit
    public const float DamageLimit = 100;
    /// <summary>
    /// Every base and Up stat cap is 100. The caps are declared as float to match the float stat
    /// properties. The getters and setters below never clamp to them, so a caller has to compare
    /// against these before it saves an upgraded value.
    /// </summary>
    public const float UpDamageLimit = 100;
    public const float RangeLimit = 100;
    public const float UpRangeLimit = 100;
    public const float ReloadSpeedLimit = 100;
    public const float UpReloadSpeedLimit = 100;
    public const float ClipSizeLimit = 100;
    public const float UpClipSizeLimit = 100;
    public const float ZoomLimit = 100;
    public const float UpZoomLimit = 100;
    public const float StabilityLimit = 100;
    public const float UpStabilityLimit = 100;

    /// <summary>
    /// TotalWeapon repeats totalWeapons, and both are 5, matching the five numbered stat families.
    /// TotalArmor is 4, matching the four armor prices and the four boughtArmor flags.
    /// </summary>
    public const int TotalArmor = 4;
    public const int TotalWeapon = 5;

    
     

    /// <summary>
    /// The fallback is 1, so a fresh install, or one after a full PlayerPrefs reset, starts with
    /// one coin rather than zero. The setter stores any int, including a negative one, so checking
    /// whether the player can afford something belongs to the caller.
    /// </summary>
    public static int CollectedCoins
    {
        get
        {
            return PlayerPrefs.GetInt("CollectedCoins", 1);
        }
        set
        {
            // Each set goes straight to PlayerPrefs. Unity writes PlayerPrefs to disk on a normal
            // quit or on PlayerPrefs.Save, and this class never calls Save itself.
            PlayerPrefs.SetInt("CollectedCoins", value);
        }
    }

    /// <summary>
    /// Reads 6 when unset. The setter silently drops values above 30: setting 31 leaves the saved
    /// value, or the fallback 6, in place. Setting 30 or any lower number, including a negative
    /// one, is written, because only the upper bound is checked.
    /// </summary>
    public static int WeaponUnLockLevel
    {
        get
        {
            return PlayerPrefs.GetInt("WeaponUnLockLevel", 6);
        }
        set
        {
            if (value <= 30)
            {
                PlayerPrefs.SetInt("WeaponUnLockLevel", value);
            }
        }
    }
    /// <summary>
    /// Uses the same pattern with a cap of 5, the weapon count. Writing 6 is ignored, and the
    /// getter keeps returning the previous selection, which is 1 before anything is saved. There is
    /// no lower bound, so 0 or a negative value is stored as given.
    /// </summary>
    public static int WeaponClicked
    {
        get
        {
            return PlayerPrefs.GetInt("WeaponClicked", 1);
        }
        set
        {
            if (value <= 5)
            {
                PlayerPrefs.SetInt("WeaponClicked", value);
            }
        }
    }
    

    /// <summary>
    /// Each weapon's ammo has its own key and reads 1 when unset. The five counters are
    /// independent: writing one never changes another, and a caller that spends ammo must write the
    /// result back to the matching property.
    /// </summary>
    public static int PistolBulletsCount
    {
        get
        {
            return PlayerPrefs.GetInt("PistolBulletsCount", 1);
        }
        set
        {
            PlayerPrefs.SetInt("PistolBulletsCount", value);
        }
    }
    public static int SniperBulletsCount
    {
        get
        {
            return PlayerPrefs.GetInt("SniperBulletsCount", 1);
        }
        set
        {
            PlayerPrefs.SetInt("SniperBulletsCount", value);
        }
    }
    public static int MiniGunBulletsCount
    {
        get
        {
            return PlayerPrefs.GetInt("MiniGunBulletsCount", 1);
        }
        set
        {
            PlayerPrefs.SetInt("MiniGunBulletsCount", value);
        }
    }
    public static int Ak47BulletsCount
    {
        get
        {
            return PlayerPrefs.GetInt("Ak47BulletsCount", 1);
        }
        set
        {
            PlayerPrefs.SetInt("Ak47BulletsCount", value);
        }
    }
    public static int BazukaBulletsCount
    {
        get
        {
            return PlayerPrefs.GetInt("BazukaBulletsCount", 1);
        }
        set
        {
            PlayerPrefs.SetInt("BazukaBulletsCount", value);
        }
    }


    /// <summary>
    /// The key is spelled "equipedGun", starting with a lowercase letter, unlike the property name.
    /// Existing saves depend on that exact string, so changing it would make every player read the
    /// fallback weapon 1 again.
    /// </summary>
    public static int EquipedGun
    {
        get
        {
            return PlayerPrefs.GetInt("equipedGun", 1);
        }
        set
        {
            PlayerPrefs.SetInt("equipedGun", value);
        }
    }

    /// <summary>
    /// Falls back to 1, so one weapon counts as unlocked before anything is saved. It is stored
    /// apart from the Bought flags below, which start at 0, so the two are not kept in step by this
    /// class.
    /// </summary>
    public static int UnlockedWeapon
    {
        get
        {
            return PlayerPrefs.GetInt("UnlockedWeapon", 1);
        }
        set
        {
            PlayerPrefs.SetInt("UnlockedWeapon", value);
        }
    }

    /// <summary>
    /// Unlike coins and ammo, this starts at 0. Its key also starts with a lowercase letter, so
    /// changing either the key or its fallback alters what a new or reset player sees on the main
    /// menu.
    /// </summary>
    public static int CollectedMedipacks
    {
        get
        {
            return PlayerPrefs.GetInt("collectedMedipacks", 0);
        }
        set
        {
            PlayerPrefs.SetInt("collectedMedipacks", value);
        }
    }



    /// <summary>
    /// Ownership flags are kept as ints that read 0 until written. The setter accepts any int, so
    /// deciding which value counts as owned is left to the code that reads the flag.
    /// </summary>
    public static int Ak47Bought
    {
        get
        {
            return PlayerPrefs.GetInt("Ak47Bought", 0);
        }
        set
        {
            PlayerPrefs.SetInt("Ak47Bought", value);
        }
    }
    /// <summary>
    /// The property and its key both begin with a lowercase s, unlike the other Bought flags. The
    /// key string has to stay exactly as written for saved ownership to load.
    /// </summary>
    public static int sniperBought
    {
        get
        {
            return PlayerPrefs.GetInt("sniperBought", 0);
        }
        set
        {
            PlayerPrefs.SetInt("sniperBought", value);
        }
    }
    public static int MiniGunBought
    {
        get
        {
            return PlayerPrefs.GetInt("MiniGunBought", 0);
        }
        set
        {
            PlayerPrefs.SetInt("MiniGunBought", value);
        }
    }
    public static int BazukaBought
    {
        get
        {
            return PlayerPrefs.GetInt("BazukaBought", 0);
        }
        set
        {
            PlayerPrefs.SetInt("BazukaBought", value);
        }
    }
    //weapon 1 (Pistol_1)
    public static float Damage_1
    {
        get
        {
            // Damage keys start lowercase ("damage_1", "upDamage_1"), while every other stat
            // family below uses an uppercase first letter. A key copied from a neighbouring block
            // must keep its own casing, or it reads as a new, unset key.
            return PlayerPrefs.GetFloat("damage_1", 15);
        }
        set
        {
            PlayerPrefs.SetFloat("damage_1", value);
        }
    }

    /// <summary>
    /// Each weapon keeps two values per stat, a base and an Up value. For damage, every Up fallback
    /// is exactly 10 above its base, here 15 and 25.
    /// </summary>
    public static float UpDamage_1
    {
        get
        {
            return PlayerPrefs.GetFloat("upDamage_1", 25);
        }
        set
        {
            PlayerPrefs.SetFloat("upDamage_1", value);
        }
    }

    //Weapon 2(Sinper_2)
    public static float Damage_2
    {
        get
        {
            return PlayerPrefs.GetFloat("damage_2", 20);
        }
        set
        {
            PlayerPrefs.SetFloat("damage_2", value);
        }
    }

    public static float UpDamage_2
    {
        get
        {
            return PlayerPrefs.GetFloat("upDamage_2", 30);
        }
        set
        {
            PlayerPrefs.SetFloat("upDamage_2", value);
        }
    }
    //Weapon 3(AK-47_3)
    public static float Damage_3
    {
        get
        {
            return PlayerPrefs.GetFloat("damage_3", 30);
        }
        set
        {
            PlayerPrefs.SetFloat("damage_3", value);
        }
    }

    public static float UpDamage_3
    {
        get
        {
            return PlayerPrefs.GetFloat("upDamage_3", 40);
        }
        set
        {
            PlayerPrefs.SetFloat("upDamage_3", value);
        }
    }
    //Weapon 4(MiniGun_4)
    public static float Damage_4
    {
        get
        {
            return PlayerPrefs.GetFloat("damage_4", 35);
        }
        set
        {
            PlayerPrefs.SetFloat("damage_4", value);
        }
    }

    public static float UpDamage_4
    {
        get
        {
            return PlayerPrefs.GetFloat("upDamage_4", 45);
        }
        set
        {
            PlayerPrefs.SetFloat("upDamage_4", value);
        }
    }
    //Weapon 5(Bazuka_5)
    public static float Damage_5
    {
        get
        {
            // Damage fallbacks grow with the weapon number, 15, 20, 30, 35 and 45, so weapon 5
            // starts at three times weapon 1. The Up fallbacks run from 25 to 55.
            return PlayerPrefs.GetFloat("damage_5", 45);
        }
        set
        {
            PlayerPrefs.SetFloat("damage_5", value);
        }
    }

    public static float UpDamage_5
    {
        get
        {
            return PlayerPrefs.GetFloat("upDamage_5", 55);
        }
        set
        {
            PlayerPrefs.SetFloat("upDamage_5", value);
        }
    }
    //Range 

    //Weapon 1 (Pistol_1)
    public static float Range_1
    {
        get
        {
            // Range fallbacks are 15, 20, 28, 30 and 40. Each Up fallback is 10 higher, except for
            // weapon 4, whose pair is 30 and 35.
            return PlayerPrefs.GetFloat("Range_1", 15);
        }
        set
        {
            PlayerPrefs.SetFloat("Range_1", value);
        }
    }
    public static float UpRange_1
    {
        get
        {
            return PlayerPrefs.GetFloat("UpRange_1", 25);
        }
        set
        {
            PlayerPrefs.SetFloat("UpRange_1", value);
        }
    }

    //Weapon 2(Sinper_2)
    public static float Range_2
    {
        get
        {
            return PlayerPrefs.GetFloat("Range_2", 20);
        }
        set
        {
            PlayerPrefs.SetFloat("Range_2", value);
        }
    }
    public static float UpRange_2
    {
        get
        {
            return PlayerPrefs.GetFloat("UpRange_2", 30);
        }
        set
        {
            PlayerPrefs.SetFloat("UpRange_2", value);
        }
    }

    //Weapon 3(AK-47_3)
    public static float Range_3
    {
        get
        {
            return PlayerPrefs.GetFloat("Range_3", 28);
        }
        set
        {
            PlayerPrefs.SetFloat("Range_3", value);
        }
    }
    public static float UpRange_3
    {
        get
        {
            return PlayerPrefs.GetFloat("UpRange_3", 38);
        }
        set
        {
            PlayerPrefs.SetFloat("UpRange_3", value);
        }
    }

    //Weapon 4(MiniGun_4)
    public static float Range_4
    {
        get
        {
            return PlayerPrefs.GetFloat("Range_4", 30);
        }
        set
        {
            PlayerPrefs.SetFloat("Range_4", value);
        }
    }
    public static float UpRange_4
    {
        get
        {
            // This is the one range pair only 5 apart: 30 for Range_4 against 35 here.
            return PlayerPrefs.GetFloat("UpRange_4", 35);
        }
        set
        {
            PlayerPrefs.SetFloat("UpRange_4", value);
        }
    }

    //Weapon 5(Bazuka_5)
    public static float Range_5
    {
        get
        {
            return PlayerPrefs.GetFloat("Range_5", 40);
        }
        set
        {
            PlayerPrefs.SetFloat("Range_5", value);
        }
    }
    public static float UpRange_5
    {
        get
        {
            return PlayerPrefs.GetFloat("UpRange_5", 50);
        }
        set
        {
            PlayerPrefs.SetFloat("UpRange_5", value);
        }
    }

    //Reload Speed

    //Weapon 1 (Pistol_1)
    public static float Reload_1
    {
        get
        {
            // Reload fallbacks are 20, 25, 35, 40 and 45. Each Up fallback is 10 higher, except
            // for weapon 2, whose pair is 25 and 30.
            return PlayerPrefs.GetFloat("Reload_1", 20);
        }
        set
        {
            PlayerPrefs.SetFloat("Reload_1", value);
        }
    }
    public static float UpReload_1
    {
        get
        {
            return PlayerPrefs.GetFloat("UpReload_1", 30);
        }
        set
        {
            PlayerPrefs.SetFloat("UpReload_1", value);
        }
    }

    //Weapon 2(Sinper_2)
    public static float Reload_2
    {
        get
        {
            return PlayerPrefs.GetFloat("Reload_2", 25);
        }
        set
        {
            PlayerPrefs.SetFloat("Reload_2", value);
        }
    }
    public static float UpReload_2
    {
        get
        {
            return PlayerPrefs.GetFloat("UpReload_2", 30);
        }
        set
        {
            PlayerPrefs.SetFloat("UpReload_2", value);
        }
    }

    //Weapon 3(AK-47_3)
    public static float Reload_3
    {
        get
        {
            return PlayerPrefs.GetFloat("Reload_3", 35);
        }
        set
        {
            PlayerPrefs.SetFloat("Reload_3", value);
        }
    }
    public static float UpReload_3
    {
        get
        {
            return PlayerPrefs.GetFloat("UpReload_3", 45);
        }
        set
        {
            PlayerPrefs.SetFloat("UpReload_3", value);
        }
    }

    //Weapon 4(MiniGun_4)
    public static float Reload_4
    {
        get
        {
            return PlayerPrefs.GetFloat("Reload_4", 40);
        }
        set
        {
            PlayerPrefs.SetFloat("Reload_4", value);
        }
    }
    public static float UpReload_4
    {
        get
        {
            return PlayerPrefs.GetFloat("UpReload_4", 50);
        }
        set
        {
            PlayerPrefs.SetFloat("UpReload_4", value);
        }
    }

    //Weapon 5(Bazuka_5)
    public static float Reload_5
    {
        get
        {
            return PlayerPrefs.GetFloat("Reload_5", 45);
        }
        set
        {
            PlayerPrefs.SetFloat("Reload_5", value);
        }
    }
    public static float UpReload_5
    {
        get
        {
            return PlayerPrefs.GetFloat("UpReload_5", 55);
        }
        set
        {
            PlayerPrefs.SetFloat("UpReload_5", value);
        }
    }


    //Clipsize

    //Weapon 1 (Pistol_1)
    public static float Clipsize_1
    {
        get
        {
            // Every weapon shares the same clip fallbacks, 10 for the base and 20 for Up. They are
            // stored as float even though they describe a clip, so callers that need a whole count
            // round or cast the value.
            return PlayerPrefs.GetFloat("Clipsize_1", 10);
        }
        set
        {
            PlayerPrefs.SetFloat("Clipsize_1", value);
        }
    }
    public static float UpClipsize_1
    {
        get
        {
            return PlayerPrefs.GetFloat("UpClipsize_1", 20);
        }
        set
        {
            PlayerPrefs.SetFloat("UpClipsize_1", value);
        }
    }
    //Weapon 2(Sinper_2)
    public static float Clipsize_2
    {
        get
        {
            return PlayerPrefs.GetFloat("Clipsize_2", 10);
        }
        set
        {
            PlayerPrefs.SetFloat("Clipsize_2", value);
        }
    }
    public static float UpClipsize_2
    {
        get
        {
            return PlayerPrefs.GetFloat("UpClipsize_2", 20);
        }
        set
        {
            PlayerPrefs.SetFloat("UpClipsize_2", value);
        }
    }
    //Weapon 3(AK-47_3)
    public static float Clipsize_3
    {
        get
        {
            return PlayerPrefs.GetFloat("Clipsize_3", 10);
        }
        set
        {
            PlayerPrefs.SetFloat("Clipsize_3", value);
        }
    }
    public static float UpClipsize_3
    {
        get
        {
            return PlayerPrefs.GetFloat("UpClipsize_3", 20);
        }
        set
        {
            PlayerPrefs.SetFloat("UpClipsize_3", value);
        }
    }
    //Weapon 4(MiniGun_4)
    public static float Clipsize_4
    {
        get
        {
            return PlayerPrefs.GetFloat("Clipsize_4", 10);
        }
        set
        {
            PlayerPrefs.SetFloat("Clipsize_4", value);
        }
    }
    public static float UpClipsize_4
    {
        get
        {
            return PlayerPrefs.GetFloat("UpClipsize_4", 20);
        }
        set
        {
            PlayerPrefs.SetFloat("UpClipsize_4", value);
        }
    }
    //Weapon 5(Bazuka_5)
    public static float Clipsize_5
    {
        get
        {
            return PlayerPrefs.GetFloat("Clipsize_5", 10);
        }
        set
        {
            PlayerPrefs.SetFloat("Clipsize_5", value);
        }
    }
    public static float UpClipsize_5
    {
        get
        {
            return PlayerPrefs.GetFloat("UpClipsize_5", 20);
        }
        set
        {
            PlayerPrefs.SetFloat("UpClipsize_5", value);
        }
    }

    

    //Body Stability

    //Weapon 1 (Pistol_1)
    public static float Body_1
    {
        get
        {
            // Stability fallbacks are 60, 45, 65, 55 and 70 for weapons 1 to 5, so they do not
            // rise with the weapon number the way damage does. Each Up fallback is exactly 10
            // higher than its base.
            return PlayerPrefs.GetFloat("Body_1", 60);
        }
        set
        {
            PlayerPrefs.SetFloat("Body_1", value);
        }
    }
    public static float UpBody_1
    {	
        get
        {
            return PlayerPrefs.GetFloat("UpBody_1", 70);
        }
        set
        {
            PlayerPrefs.SetFloat("UpBody_1", value);
        }
    }

    //Weapon 2(Sinper_2)
    public static float Body_2
    {
        get
        {
            return PlayerPrefs.GetFloat("Body_2", 45);
        }
        set
        {
            PlayerPrefs.SetFloat("Body_2", value);
        }
    }
    public static float UpBody_2
    {
        get
        {
            return PlayerPrefs.GetFloat("UpBody_2", 55);
        }
        set
        {
            PlayerPrefs.SetFloat("UpBody_2", value);
        }
    }

    //Weapon 3(AK-47_3)
    public static float Body_3
    {
        get
        {
            return PlayerPrefs.GetFloat("Body_3", 65);
        }
        set
        {
            PlayerPrefs.SetFloat("Body_3", value);
        }
    }
    public static float UpBody_3
    {
        get
        {
            return PlayerPrefs.GetFloat("UpBody_3", 75);
        }
        set
        {
            PlayerPrefs.SetFloat("UpBody_3", value);
        }
    }

    //Weapon 4(MiniGun_4)
    public static float Body_4
    {
        get
        {
            return PlayerPrefs.GetFloat("Body_4", 55);
        }
        set
        {
            PlayerPrefs.SetFloat("Body_4", value);
        }
    }
    public static float UpBody_4
    {
        get
        {
            return PlayerPrefs.GetFloat("UpBody_4", 65);
        }
        set
        {
            PlayerPrefs.SetFloat("UpBody_4", value);
        }
    }
    //Weapon 5(Bazuka_5)
    public static float Body_5
    {
        get
        {
            return PlayerPrefs.GetFloat("Body_5", 70);
        }
        set
        {
            PlayerPrefs.SetFloat("Body_5", value);
        }
    }
    public static float UpBody_5
    {
        get
        {
            return PlayerPrefs.GetFloat("UpBody_5", 80);
        }
        set
        {
            PlayerPrefs.SetFloat("UpBody_5", value);
        }
    }

    //Zoom
    //Weapon 1 (Pistol_1)
    public static float Zoom_1
    {
        get
        {
            // Zoom fallbacks are 60, 65, 70, 75 and 75, each with an Up fallback 10 higher.
            // Weapons 4 and 5 therefore share identical pairs of 75 and 85.
            return PlayerPrefs.GetFloat("Zoom_1", 60);
        }
        set
        {
            PlayerPrefs.SetFloat("Zoom_1", value);
        }
    }
    public static float UpZoom_1
    {
        get
        {
            return PlayerPrefs.GetFloat("UpZoom_1", 70);
        }
        set
        {
            PlayerPrefs.SetFloat("UpZoom_1", value);
        }
    }

    //Weapon 2(Sinper_2)
    public static float Zoom_2
    {
        get
        {
            return PlayerPrefs.GetFloat("Zoom_2", 65);
        }
        set
        {
            PlayerPrefs.SetFloat("Zoom_2", value);
        }
    }
    public static float UpZoom_2
    {
        get
        {
            return PlayerPrefs.GetFloat("UpZoom_2", 75);
        }
        set
        {
            PlayerPrefs.SetFloat("UpZoom_2", value);
        }
    }

    //Weapon 3(AK-47_3)
    public static float Zoom_3
    {
        get
        {
            return PlayerPrefs.GetFloat("Zoom_3", 70);
        }
        set
        {
            PlayerPrefs.SetFloat("Zoom_3", value);
        }
    }
    public static float UpZoom_3
    {
        get
        {
            return PlayerPrefs.GetFloat("UpZoom_3", 80);
        }
        set
        {
            PlayerPrefs.SetFloat("UpZoom_3", value);
        }
    }

    //Weapon 4(MiniGun_4)
    public static float Zoom_4
    {
        get
        {
            return PlayerPrefs.GetFloat("Zoom_4", 75);
        }
        set
        {
            PlayerPrefs.SetFloat("Zoom_4", value);
        }
    }
    public static float UpZoom_4
    {
        get
        {
            return PlayerPrefs.GetFloat("UpZoom_4", 85);
        }
        set
        {
            PlayerPrefs.SetFloat("UpZoom_4", value);
        }
    }
    //Weapon 5(Bazuka_5)
    public static float Zoom_5
    {
        get
        {
            return PlayerPrefs.GetFloat("Zoom_5", 75);
        }
        set
        {
            PlayerPrefs.SetFloat("Zoom_5", value);
        }
    }
    public static float UpZoom_5
    {
        get
        {
            return PlayerPrefs.GetFloat("UpZoom_5", 85);
        }
        set
        {
            PlayerPrefs.SetFloat("UpZoom_5", value);
        }
    }


    public static int boughtArmorBuller
    {
        get
        {
            // There is one ownership flag per armor, four in all to match TotalArmor. Each reads 0
            // until written and stores any int the caller passes.
            return PlayerPrefs.GetInt("boughtArmorBuller", 0);
        }
        set
        {
            PlayerPrefs.SetInt("boughtArmorBuller", value);
        }
    }
    public static int boughtArmorScutum
    {
        get
        {
            return PlayerPrefs.GetInt("boughtArmorScutum", 0);
        }
        set
        {
            PlayerPrefs.SetInt("boughtArmorScutum", value);
        }
    }
    public static int boughtArmorParma
    {
        get
        {
            return PlayerPrefs.GetInt("boughtArmorParma", 0);
        }
        set
        {
            PlayerPrefs.SetInt("boughtArmorParma", value);
        }
    }
    public static int boughtArmorHeater
    {
        get
        {
            return PlayerPrefs.GetInt("boughtArmorHeater", 0);
        }
        set
        {
            PlayerPrefs.SetInt("boughtArmorHeater", value);
        }
    }   
    public static int EquipedArmor
    {
        get
        {
            // Falls back to 0, while EquipedGun falls back to 1, so the two unsaved selections do
            // not start from the same index.
            return PlayerPrefs.GetInt("EquipedArmor", 0);
        }
        set
        {
            PlayerPrefs.SetInt("EquipedArmor", value);
        }
    }
}
