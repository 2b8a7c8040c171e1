// The main menu, settings, the store's forwarding, the guns store and its
// upgrades, the bullet packs, the weapon pages and their upgrade pages, through the example's
// scenes and prefabs and the handlers their buttons call.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests
{
	static string Text(string name) { return TestGame.Get<Text>(name).text; }
	static float Bar(string name) { return TestGame.Get<Slider>(name).value; }
	static string Sprite(string name) { return TestGame.Get<Image>(name).sprite.name; }
	/// <summary>
	/// Matches by object name among live objects. Several pages reuse names such as Buy and Equip,
	/// so true means at least one of them is active.
	/// </summary>
	static bool On(string name) { return Engine.Live().Any(g => g.name == name && g.activeInHierarchy); }
	/// <summary>
	/// Matches by component type name, which tells which menu is open whatever its objects are
	/// called.
	/// </summary>
	static bool Has(string type)
	{
		return Engine.Live().Any(g => g.activeInHierarchy && g.GetComponents<Component>().Any(c => c.GetType().Name == type));
	}
	/// <summary>
	/// Every store test starts in MainMenu with the given prefs and then presses the store button.
	/// </summary>
	static void Store(params string[] prefs)
	{
		TestGame.Start("MainMenu", prefs);
		TestGame.Do("click MainMenuUI.StoreButton");
	}

	[Fact]
	public void MainMenuShowsProgressOpensItsMenusAndAddressesAndResets()
	{
		TestGame.Start("MainMenu", "CollectedCoins=7000", "CalculatedXp=120", "collectedMedipacks=3");
		Assert.Equal(new[] { "7000", "120", "3" }, new[] { Text("Coins"), Text("XP"), Text("Medipacks") });
		// More-games and rate-us open store pages. Settings replaces the main menu, which Back
		// then restores.
		TestGame.Do("click MainMenuUI.MOreGames", "click MainMenuUI.RateusButton", "click MainMenuUI.SettingButton");
		Assert.True(Has("SettingMenu") && !Has("MainMenuUI"));
		TestGame.Do("click SettingMenu.BackButton", "click MainMenuUI.ExitButton");
		Assert.True(Has("ExitMenu") && !Has("MainMenuUI"));
		// These three links and the two above make five store page URLs; No returns to the main
		// menu.
		TestGame.Do("click ExitMenu.Game1", "click ExitMenu.Game2", "click ExitMenu.Game3", "click ExitMenu.NoButton");
		Assert.True(Has("MainMenuUI") && !Has("ExitMenu"));
		Assert.Equal(5, Application.openedUrls.Count(u => u.StartsWith("https://play.google.com/store/apps/")));
		Assert.Contains(Application.openedUrls, u => u.EndsWith("id=com.evvovio.navy.gunner.x.war"));

		// The O key resets progress, logs "Game Reseted" and zeroes all three labels.
		TestGame.Do("key O");
		Assert.True(TestGame.Logged("Game Reseted"));
		Assert.Equal(new[] { "0", "0", "0" }, new[] { Text("Coins"), Text("XP"), Text("Medipacks") });
		TestGame.Do("click MainMenuUI.playbutton");
		Assert.True(Has("UpgradeMissionMenu") && !Has("MainMenuUI"));

		// A fresh start checks that Yes on the exit menu both requests quit and sets isQuit.
		TestGame.Start();
		TestGame.Do("click MainMenuUI.ExitButton", "click ExitMenu.YesButton");
		Assert.True(Application.quitRequested && GameRecord.isQuit);
	}

	[Fact]
	public void SettingsToggleClickSoundMusicAndTheMute()
	{
		TestGame.Start();
		SoundManager sm = TestGame.Get<SoundManager>();
		Assert.True(sm.music.isPlaying);
		// clickCheck mutes the sound source, saves Test as 0 and shows the "sound off" sprite.
		TestGame.Do("click clickCheck.BtnClick");
		Assert.True(sm.sound.mute && PlayerPrefs.GetInt("Test") == 0);
		Assert.Equal("sound off", Sprite("SoundButton"));

		TestGame.Do("click MainMenuUI.SettingButton");
		// The click count is taken before toggling: turning clicks off plays no click, and turning
		// them back on plays exactly one.
		int clicks = sm.sound.played.Count;
		TestGame.Do("click SettingMenu.SoundBtn");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("click off", Sprite("ClickButton"));
		Assert.Equal(clicks, sm.sound.played.Count);
		TestGame.Do("click SettingMenu.SoundBtn");
		Assert.Equal("click on", Sprite("ClickButton"));
		Assert.Equal(clicks + 1, sm.sound.played.Count);

		// MusicBtn saves the Music pref and stops or restarts playback. VolumeMusiczero instead
		// flips the static SettingMenu.music flag and its sprite.
		TestGame.Do("click SettingMenu.MusicBtn");
		Assert.True(PlayerPrefs.GetInt("Music") == 0 && !sm.music.isPlaying);
		TestGame.Do("click SettingMenu.MusicBtn");
		Assert.True(PlayerPrefs.GetInt("Music") == 1 && sm.music.isPlaying);
		TestGame.Do("click SettingMenu.VolumeMusiczero");
		Assert.True(!SettingMenu.music && !sm.music.isPlaying);
		Assert.Equal("music off", Sprite("MusicButton"));
		TestGame.Do("click SettingMenu.VolumeMusiczero");
		Assert.True(SettingMenu.music && sm.music.isPlaying);
		Assert.Equal("music on", Sprite("MusicButton"));

		TestGame.Do("click SoundCheck.BtnClick");
		Assert.Equal(1, PlayerPrefs.GetInt("Test"));
		Assert.Equal("sound on", Sprite("SoundButton"));
		TestGame.Do("click SettingMenu.StoreButton");
		Assert.True(Has("GunsManager") && !Has("SettingMenu"));
	}

	[Fact]
	public void StoreMenuForwardsToTheGunsStoreAsItStarts()
	{
		TestGame.Start();
		SoundManager sm = TestGame.Get<SoundManager>();
		// The store menu doesn't stay open. Only GunsManager is active afterwards, no StoreMenu
		// clone remains, and exactly two button sounds have played.
		TestGame.Do("click MainMenuUI.StoreButton");
		Assert.True(Has("GunsManager") && !Has("StoreMenu") && !Has("MainMenuUI"));
		Assert.Null(TestGame.Find("StoreMenu(Clone)"));
		Assert.Equal(new[] { "button", "button" }, sm.sound.played);
	}

	[Fact]
	public void GunsStoreTabsShowPriceAndStateAndBuyAndEquip()
	{
		// The pistol tab opens first: price 100, the 12 bullets from the prefs, and already
		// equipped.
		Store("CollectedCoins=7000", "UnlockedWeapon=2", "PistolBulletsCount=12");
		Assert.Equal(new[] { "100", "12" }, new[] { Text("Price"), Text("BulletCount") });
		Assert.True(On("Equipped") && !On("Buy") && !On("Equip"));
		// Tab 2 is the sniper at 6000. It isn't bought, so only Buy shows.
		TestGame.Do("click GunsManager.SniperFunction 2");
		Assert.Equal("6000", Text("Price"));
		Assert.True(On("SniperGun") && !On("PistolGun") && On("Buy") && !On("Equip") && !On("Bullets") && !On("Upgrade"));
		// 7000 minus 6000 leaves 1000. The bought sniper gets Equip, Upgrade and BuyBullets, and
		// starts with 1 bullet.
		TestGame.Do("click GunsManager.BuyButtonFunc");
		Assert.True(GameRecord.CollectedCoins == 1000 && StoreRecord.sniperBought == 1);
		Assert.True(!On("Buy") && On("Equip") && On("Upgrade") && On("BuyBullets"));
		Assert.Equal("1", Text("BulletCount"));
		// Equipping sets EquipedGun to 2 and disables the Equipped button.
		TestGame.Do("click GunsManager.EquipButtonFunc");
		Assert.Equal(2, StoreRecord.EquipedGun);
		Assert.True(On("Equipped") && !On("Equip") && !TestGame.Get<Button>("Equipped").interactable);
		TestGame.Do("click GunsManager.BackButton");
		Assert.Equal("1000", Text("Coins"));
	}

	[Theory]
	[InlineData(2, 20000, true)]
	[InlineData(5, 100, false)]
	public void GunsStoreBuyRefusesALockedWeaponOrShortCoins(int unlocked, int coins, bool locked)
	{
		// Row one has plenty of coins but the weapon is locked, so the locked pop-up shows. Row
		// two is unlocked but has 100 coins, so it only logs. Either way coins, the bought flag
		// and Buy stay as they were.
		Store("CollectedCoins=" + coins, "UnlockedWeapon=" + unlocked);
		TestGame.Do("click GunsManager.Ak47Function 4", "click GunsManager.BuyButtonFunc");
		Assert.True(GameRecord.CollectedCoins == coins && StoreRecord.Ak47Bought == 0 && On("Buy"));
		Assert.Equal(locked, On("WeaponLockedPopUp"));
		Assert.Equal(!locked, TestGame.Logged("Sorry!! Insufficient Coins"));
		if (!locked) return;
		Assert.Equal("REACH LEVEL-19 TO UNLOCK THIS WEAPON", Text("LockedDetails"));
		TestGame.Do("click GunsManager.OkButtonweaponLocked");
		Assert.False(On("WeaponLockedPopUp"));
	}

	[Fact]
	public void GunsUpgradeYesSavesTheStatNoRestoresItAndBulletsOpen()
	{
		Store("CollectedCoins=1500");
		// The upgrade view hides the tab, the Upgrade button and the Equipped mark.
		TestGame.Do("click GunsManager.upgradeButtonFunc");
		Assert.True(On("DamageUpgrade") && On("BackFromUpgrade") && On("PistolLabel"));
		Assert.True(!On("PistolTab") && !On("Upgrade") && !On("Equipped"));
		// The damage preview fills 25 with 35 next and asks 800.
		TestGame.Do("click GunsManager.DamageButton");
		Assert.Equal(new[] { 25f, 35f }, new[] { Bar("Damage"), Bar("DamageNext") });
		Assert.True(On("UpgradePopUp"));
		Assert.Equal("800", Text("BuyItNow"));
		// Yes charges 800, leaving 700 of 1500. It stores damage 25 with 35 as the next step, and
		// moves the counter to 2.
		TestGame.Do("click GunsManager.YesUpgradeButtonFunc");
		Assert.True(GameRecord.CollectedCoins == 700 && GameRecord.Damage_1_counter == 2 && !On("UpgradePopUp"));
		Assert.Equal(new[] { 25f, 35f }, new[] { StoreRecord.Damage_1, StoreRecord.UpDamage_1 });

		// The range preview shows 25. No puts the bar back to 15 and charges nothing.
		TestGame.Do("click GunsManager.RangeButton");
		Assert.Equal(25f, Bar("Range"));
		TestGame.Do("click GunsManager.NoUpgradeButtonFunc");
		Assert.True(Bar("Range") == 15f && GameRecord.CollectedCoins == 700 && !On("UpgradePopUp"));
		// 1600 less the 700 left means the clip upgrade cost 900. The range counter stays 1
		// because that upgrade was declined.
		GameRecord.CollectedCoins = 1600;
		TestGame.Do("click GunsManager.ClipSizeButton", "click GunsManager.YesUpgradeButtonFunc");
		Assert.Equal((1, 2, 2, 700), (GameRecord.Range_1_counter, GameRecord.ClipSize_1_counter, GameRecord.weapon1ClipSize, GameRecord.CollectedCoins));

		// Back restores the tab, and the damage bar keeps its saved 25.
		TestGame.Do("click GunsManager.BackfromUpgrademenu");
		Assert.True(On("Upgrade") && On("PistolTab") && !On("DamageUpgrade"));
		Assert.Equal(25f, Bar("Damage"));
		TestGame.Do("click GunsManager.BuybulletsFunc");
		Assert.True(Has("BuyBulletsPistol") && !Has("GunsManager"));
	}

	[Theory]
	[InlineData("CollectedCoins=100", "NotEnoughCoinsPopUp", "CrossButton_NotEnoughCoinsPopUp")]
	[InlineData("damage_1=100", "MaxedOutPopUp", "OkButtonMaxedOut")]
	public void GunsUpgradeRefusesShortCoinsOrAMaxedOutStat(string pref, string popUp, string close)
	{
		// Row one has 100 coins against an 800 price; row two has pistol damage already at 100.
		// Both show their pop-up instead of the preview, and the bar keeps the stored value.
		Store(pref);
		TestGame.Do("click GunsManager.upgradeButtonFunc", "click GunsManager.DamageButton");
		Assert.True(On(popUp) && !On("UpgradePopUp"));
		Assert.Equal(StoreRecord.Damage_1, Bar("Damage"));
		if (popUp == "NotEnoughCoinsPopUp") Assert.Equal("PRICE: 800", Text("UpgradePrice"));
		TestGame.Do("click GunsManager." + close);
		Assert.False(On(popUp));
	}

	[Fact]
	public void GunsUpgradeClipSizeRaisesTheBazookasOwnClip()
	{
		// The clip upgrade goes to the selected bazooka, slot 5: its counter and clip size reach
		// 2, while weapon4ClipSize stays 1.
		Store("CollectedCoins=2000", "UnlockedWeapon=5", "BazukaBought=1");
		TestGame.Do("click GunsManager.BazukaFunction 5", "click GunsManager.upgradeButtonFunc", "click GunsManager.ClipSizeButton", "click GunsManager.YesUpgradeButtonFunc");
		Assert.Equal((2, 1, 2), (GameRecord.ClipSize_5_counter, GameRecord.weapon4ClipSize, GameRecord.weapon5ClipSize));
	}

	[Theory]
	[InlineData(1, "BuyBulletsPistol", "CrossButton_NotEnoughCoinsPopUp", "PistolBulletsCount", 10, 35)]
	[InlineData(2, "BuyBulletsSniper", "CrossButton_NotEnoughCoinsPopup", "SniperBulletsCount", 100, 175)]
	[InlineData(3, "BuyBulletsMiniGun", "CrossButton_NotEnoughCoinsPopUp", "MiniGunBulletsCount", 100, 175)]
	[InlineData(4, "BuyBulletsAk47", "CrossButton_NotEnoughCoinsPopup", "Ak47BulletsCount", 100, 175)]
	[InlineData(5, "BuyBulletsBazuka", "CrossButton_NotEnoughCoinsPopUp", "BazukaBulletsCount", 10, 35)]
	public void BulletPacksConfirmAddTheBulletsAndPageThrough(int weapon, string page, string cross, string count, int added, int packOf5)
	{
		// WeaponClicked decides which bullet page BuybulletsFunc opens.
		Store("CollectedCoins=9000", "WeaponClicked=" + weapon);
		TestGame.Do("click GunsManager.BuybulletsFunc", "click " + page + ".PackOf3BuyButton");
		Assert.True(Has(page) && On("BuyItNowPopUp"));
		TestGame.Do("click " + page + ".YesButton");
		// Yes on the pack of 3 leaves 3500 of 9000, so that pack costs 5500. The count rises from
		// 1 by the row's amount.
		Assert.True(GameRecord.CollectedCoins == 3500 && PlayerPrefs.GetInt(count) == 1 + added && !On("BuyItNowPopUp"));
		// 3500 coins are short of 5500, so the not-enough pop-up replaces the confirmation.
		TestGame.Do("click " + page + ".PackOf3BuyButton");
		Assert.True(On("NotEnoughCoinsPopUp") && !On("BuyItNowPopUp"));
		// The cross handler's name differs in case between pages, hence its own column. Pack of 1
		// followed by No cancels without a charge.
		TestGame.Do("click " + page + "." + cross, "click " + page + ".PackOf1BuyButton", "click " + page + ".NoButton");
		Assert.True(!On("NotEnoughCoinsPopUp") && !On("BuyItNowPopUp") && GameRecord.CollectedCoins == 3500);
		// 9500 coins pay exactly for the pack of 5, which adds the row's packOf5 bullets.
		GameRecord.CollectedCoins = 9500;
		TestGame.Do("click " + page + ".PackOf5BuyButton", "click " + page + ".YesButton");
		Assert.True(GameRecord.CollectedCoins == 0 && PlayerPrefs.GetInt(count) == 1 + added + packOf5);

		// The first page shows packs 1 and 5 with Backward disabled. Forward shows packs 10 and 25
		// and disables Forward.
		Assert.True(On("PackOf1") && !On("PackOf25") && !TestGame.Get<Button>("Backward").interactable);
		TestGame.Do("click " + page + ".ForwardArrowButtonFunct");
		Assert.True(!On("PackOf1") && On("PackOf10") && On("PackOf25") && !TestGame.Get<Button>("Forward").interactable);
		TestGame.Do("click " + page + ".BackwardArrowButtonFunct");
		Assert.True(On("PackOf1") && On("PackOf5") && !On("PackOf10") && TestGame.Get<Button>("Forward").interactable);
		TestGame.Do("click " + page + ".BackButton");
		Assert.True(Has("GunsManager") && !Has(page));
	}

	[Fact]
	public void WeaponPagesShowStateBuyEquipAndSwitchPages()
	{
		Store("CollectedCoins=7000", "UnlockedWeapon=2");
		TestGame.Do("click GunsPrefab.Ak47Button");
		Assert.True(Has("Ak47Menu") && On("Buy") && !On("Equip") && !On("Equipped"));
		TestGame.Do("click Ak47Menu.BuyButtonFunc");
		// The AK-47 page takes 6000 of 7000, leaving 1000, and swaps Buy for Equip.
		Assert.True(GameRecord.CollectedCoins == 1000 && StoreRecord.Ak47Bought == 1 && !On("Buy") && On("Equip"));
		// Equipping from this page records EquipedGun as 2.
		TestGame.Do("click Ak47Menu.EquipButtonFunc");
		Assert.Equal(2, StoreRecord.EquipedGun);
		Assert.True(On("Equipped") && !On("Equip") && !TestGame.Get<Button>("Equipped").interactable);

		// The pistol page shows Equip because the pistol is owned but no longer equipped;
		// equipping it sets EquipedGun back to 1.
		TestGame.Do("click Ak47Menu.PistolButton");
		Assert.True(Has("PistolMenu") && On("Equip") && !On("Equipped"));
		TestGame.Do("click PistolMenu.EquipButtonFunc");
		Assert.True(StoreRecord.EquipedGun == 1 && On("Equipped"));
		TestGame.Do("click PistolMenu.UpgradeButton");
		Assert.True(Has("UpgradePistolMenu") && !Has("PistolMenu"));
		TestGame.Do("click UpgradePistolMenu.BackButton", "click PistolMenu.BuyBulletsFunction");
		Assert.True(Has("BuyBulletsPistol") && !Has("PistolMenu"));
		TestGame.Do("click BuyBulletsPistol.BackButton", "click GunsPrefab.SniperButton");
		Assert.True(Has("SniperMenu") && On("Buy"));
		TestGame.Do("click SniperMenu.BackButton");
		Assert.True(Has("GunsManager") && !Has("SniperMenu"));
	}

	[Theory]
	[InlineData("SniperButton", "SniperMenu", 3, 20000, "Sorry!! Weapon is locked")]
	[InlineData("MiniGunButton", "MiniGunMenu", 5, 9999, "Sorry!! Insufficient Coins")]
	public void WeaponPageBuyRefusesALockedWeaponOrShortCoins(string button, string page, int unlocked, int coins, string log)
	{
		// Row one is locked, with UnlockedWeapon 3 for the sniper. Row two is unlocked, yet 9999
		// coins don't reach the minigun's price. Only the log differs.
		Store("CollectedCoins=" + coins, "UnlockedWeapon=" + unlocked);
		TestGame.Do("click GunsPrefab." + button, "click " + page + ".BuyButtonFunc");
		Assert.True(TestGame.Logged(log));
		Assert.True(GameRecord.CollectedCoins == coins && On("Buy") && !On("Equip"));
	}

	[Theory]
	[InlineData("PistolButton", "PistolMenu", "UpgradePistolMenu", 0.2f, 0.3f)]
	[InlineData("SniperButton", "SniperMenu", "UpgradeSniperMenu", 0.2f, 0.3f)]
	[InlineData("MiniGunButton", "MiniGunMenu", "UpgradeMiniGunMenu", 0.2f, 0.3f)]
	[InlineData("Ak47Button", "Ak47Menu", "UpgradeAk47Menu", 20f, 30f)]
	[InlineData("BazukaButton", "BazukaMenu", "UpgradeBazukaMenu", 0.2f, 0.3f)]
	public void UpgradePagesRaiseTheirBarsAndBackReturns(string button, string page, string upgrade, float bar, float next)
	{
		Store();
		// After Damage and ClipSize are previewed, both bars show the row's current and next
		// values. The AK-47 page uses 20 and 30, and the others 0.2 and 0.3.
		TestGame.Do("click GunsPrefab." + button, "click " + page + ".UpgradeButton");
		TestGame.Do("click " + upgrade + ".DamageButton", "click " + upgrade + ".ClipSizeButton");
		foreach (string stat in new[] { "Damage", "ClipSize" })
		{
			Assert.Equal(bar, Bar(stat), 3);
			Assert.Equal(next, Bar(stat + "Next"), 3);
		}
		// The range bar, left untouched, shows half the damage value on each page.
		Assert.Equal(bar / 2, Bar("Range"), 3);
		TestGame.Do("click " + upgrade + ".BackButton");
		Assert.True(Has(page) && !Has(upgrade));
	}

	[Theory]
	[InlineData(1000, 800)]
	[InlineData(150, 150)]
	public void UpgradeAk47BuyTakesTheSumOnlyWhenCoinsSuffice(int coins, int left)
	{
		Store("CollectedCoins=" + coins);
		TestGame.Do("click GunsPrefab.Ak47Button", "click Ak47Menu.UpgradeButton");
		// Buy stays hidden until at least one stat is chosen.
		Assert.False(On("Buy"));
		TestGame.Do("click UpgradeAk47Menu.DamageButton", "click UpgradeAk47Menu.ZoomButton");
		Assert.True(On("Buy"));
		// Damage and zoom together ask 200. With 1000 coins the buy leaves 800; with 150 nothing
		// is taken. The total returns to 0 either way.
		Assert.Equal("200", Text("BuyItNow"));
		TestGame.Do("click UpgradeAk47Menu.BuyButtonFunc");
		Assert.Equal(left, GameRecord.CollectedCoins);
		Assert.Equal("0", Text("BuyItNow"));
	}
}
