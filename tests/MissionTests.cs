// Armor, medipacks, the mission menu, the level panels and the level grids,
// through the example's prefabs and the handlers their buttons call.
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests
{
	/// <summary>
	/// Walks the child path under the named object with Transform.Find, one name per step, and
	/// returns activeInHierarchy. An object counts as shown only when it and every ancestor are
	/// active. If a step's name doesn't match a child, Find returns null and the test fails with a
	/// NullReferenceException rather than returning false.
	/// </summary>
	static bool Shown(string obj, params string[] path)
	{
		Transform t = TestGame.Find(obj).transform;
		foreach (string p in path) t = t.Find(p);
		return t.gameObject.activeInHierarchy;
	}

	[Fact]
	public void ArmorBuysEachEquipsOneAndShowsTheStateWhenReopened()
	{
		// The page starts with 3200 coins and 100 are left after the four buys, so the four armor
		// prices add up to 3100.
		TestGame.Start("MainMenu", "CollectedCoins=3200");
		GameObject page = TestGame.Place("Armor");
		for (int i = 1; i <= 4; i++) TestGame.Do("click ArmorPrefab.Armor" + i + "BuyButton");
		Assert.Equal(100, GameRecord.CollectedCoins);
		// Each bought slot has to swap its Buy child for an Equip child. Slot names are children
		// of the placed page.
		foreach (string slot in new[] { "Buller", "Scutum", "Parma", "Heater" })
			Assert.True(!Shown(page.name, slot, "Buy") && Shown(page.name, slot, "Equip"), slot);
		// Equipping Parma after Buller moves the equipped mark: EquipedArmor ends at 3, Buller
		// drops back to its Equip button, and Parma's Equipped button shows but can't be clicked.
		TestGame.Do("click ArmorPrefab.EquipBullerbutton", "click ArmorPrefab.EquipParmabutton");
		Assert.Equal(3, StoreRecord.EquipedArmor);
		ArmorPrefab a = page.GetComponent<ArmorPrefab>();
		Assert.True(a.equipButtonbuler.gameObject.activeSelf && !a.equipedButtonbuler.gameObject.activeSelf);
		Assert.True(!a.equipButtonparma.gameObject.activeSelf && a.equipedButtonparma.gameObject.activeSelf && !a.equipedButtonparma.interactable);

		// A fresh page instance has to rebuild the same bought and equipped state from the
		// records.
		Object.Destroy(page);
		a = TestGame.Place("Armor").GetComponent<ArmorPrefab>();
		Assert.False(a.buyButtonheater.gameObject.activeSelf);
		Assert.True(!a.equipButtonparma.gameObject.activeSelf && !a.equipedButtonparma.interactable);
		Assert.True(a.equipButtonbuler.gameObject.activeSelf && !a.equipedButtonbuler.gameObject.activeSelf);
	}

	[Fact]
	public void MedipacksAddOneToFourForTheirPrices()
	{
		// The 3100 coins are spent to exactly zero across the four buttons, and the count goes
		// from 2 to 12, so the four packs add 1, 2, 3 and 4 medipacks.
		TestGame.Start("MainMenu", "CollectedCoins=3100", "collectedMedipacks=2");
		TestGame.Place("health");
		for (int i = 1; i <= 4; i++) TestGame.Do("click HealthMenu.BuyButton" + i);
		Assert.Equal(0, GameRecord.CollectedCoins);
		Assert.Equal(12, StoreRecord.CollectedMedipacks);
		// A buy that succeeds leaves the BlurBg pop-up hidden and plays the button sound.
		Assert.False(Shown("BlurBg"));
		Assert.Contains("button", TestGame.Find("SoundManager").GetComponentInChildren<AudioSource>().played);
		// Leaving through the health menu and then the guns store returns to the main screen,
		// whose health label shows the new count.
		TestGame.Do("click HealthMenu.BackButton", "click GunsManager.BackButton");
		Assert.Equal("12", TestGame.Get<MainScreenMenu>().healthBar.text);
	}

	[Fact]
	public void ShortCoinsBuyNoArmorOrMedipackAndShowTheInsufficientPopUps()
	{
		// With 99 coins the first three armor buttons raise nothing, while the fourth raises
		// BlurBg and leaves Heater on its Buy button.
		TestGame.Start("MainMenu", "CollectedCoins=99");
		GameObject armor = TestGame.Place("Armor");
		for (int i = 1; i <= 3; i++) TestGame.Do("click ArmorPrefab.Armor" + i + "BuyButton");
		Assert.False(Shown(armor.name, "BlurBg"));
		TestGame.Do("click ArmorPrefab.Armor4BuyButton");
		Assert.True(Shown(armor.name, "BlurBg") && Shown(armor.name, "Heater", "Buy"));
		// Adding the two bought flags checks that both the first and the fourth slot stayed
		// unbought.
		Assert.Equal(0, StoreRecord.boughtArmorHeater + StoreRecord.boughtArmorBuller);
		TestGame.Do("click ArmorPrefab.OkButton");
		Assert.False(Shown(armor.name, "BlurBg"));
		Object.Destroy(armor);

		// The health page refuses the same 99 coins: the pop-up shows, a message is logged, the
		// count stays 0 and OK hides the pop-up.
		GameObject health = TestGame.Place("health");
		TestGame.Do("click HealthMenu.BuyButton1");
		Assert.True(Shown(health.name, "BlurBg"));
		Assert.Equal(0, StoreRecord.CollectedMedipacks);
		Assert.True(TestGame.Logged("you have Insufficient Coins"));
		TestGame.Do("click HealthMenu.OkButton");
		Assert.False(Shown(health.name, "BlurBg"));
		Assert.Equal(99, GameRecord.CollectedCoins);
	}

	[Fact]
	public void MissionGroupsOpenByOpenedLevelAndSelectTheirFirstLevel()
	{
		// OpenedLevel 20 decides which groups open; after the play button the yellow group shows
		// first.
		TestGame.Start("MainMenu", "OpenedLevel=20");
		TestGame.Do("click MainMenuUI.playbutton");
		Assert.True(Shown("YellowLevelManager") && !Shown("OrangeLevelManager") && !Shown("RedLevelManager"));
		// The group number is passed to the handler. Choosing a group selects its first level, 11
		// for group 2 and 21 for group 3, and returning to group 1 selects level 1.
		TestGame.Do("click MissionMenu02.MissionBtnFnc 2");
		Assert.True(!Shown("YellowLevelManager") && Shown("OrangeLevelManager"));
		Assert.Equal((2, 11), (GameRecord.SelectedMission, GameRecord.SelectedLevel));
		TestGame.Do("click MissionMenu02.MissionBtnFnc 3");
		Assert.True(!Shown("OrangeLevelManager") && Shown("RedLevelManager") && !Shown("RedPopUp"));
		Assert.Equal((3, 21), (GameRecord.SelectedMission, GameRecord.SelectedLevel));
		TestGame.Do("click MissionMenu02.MissionBtnFnc 1");
		Assert.True(Shown("YellowLevelManager") && !Shown("RedLevelManager"));
		Assert.Equal((1, 1), (GameRecord.SelectedMission, GameRecord.SelectedLevel));
	}

	[Theory]
	[InlineData("BackButton", "MainMenu(Clone)")]
	[InlineData("StoreButton", "Guns(Clone)")]
	[InlineData("smallUpgradeIcons", "Guns(Clone)")]
	public void MissionMenuButtonsOpenTheirMenus(string handler, string menu)
	{
		// Each handler has to destroy the mission menu and show its target; both the store and the
		// upgrade icons lead to the guns store.
		TestGame.Start();
		TestGame.Do("click MainMenuUI.playbutton", "click UpgradeMissionMenu." + handler);
		Assert.Null(TestGame.Find("UpgradedMissionMenu(Clone)"));
		Assert.True(Shown(menu));
	}

	[Fact]
	public void LockedMissionGroupsShowTheirPopUps()
	{
		// With OpenedLevel 9, groups 2 and 3 stay locked. Their pop-ups show over the yellow
		// panel, opening one hides the other, and SelectedMission stays 1.
		TestGame.Start("MainMenu", "OpenedLevel=9");
		TestGame.Do("click MainMenuUI.playbutton");
		TestGame.Do("click MissionMenu02.MissionBtnFnc 2");
		Assert.True(Shown("OrangePopUp") && Shown("YellowLevelManager") && !Shown("OrangeLevelManager"));
		TestGame.Do("click MissionMenu02.MissionBtnFnc 3");
		Assert.True(Shown("RedPopUp") && !Shown("OrangePopUp") && !Shown("RedLevelManager"));
		Assert.Equal(1, GameRecord.SelectedMission);
	}

	[Theory]
	[InlineData(1, "YellowLevelManager", 6, 1, 40)]
	[InlineData(2, "OrangeLevelManager", 11, 1, 40)]
	[InlineData(3, "RedLevelManager", 23, 1, 40)]
	[InlineData(1, "YellowLevelManager", 7, 3, 16)]
	public void LevelPanelShowsTheLevelAndItsNeedsAndStartsIt(int mission, string panel, int level, int gun, int damage)
	{
		// The prefs give the equipped gun a damage value and a range of 16, so each Tick or
		// Caution mark can be compared with the level's needs.
		TestGame.Start("MainMenu", "OpenedLevel=30", "equipedGun=" + gun, "damage_" + gun + "=" + damage, "Range_" + gun + "=16");
		TestGame.Do("click MainMenuUI.playbutton");
		TestGame.Do("click MissionMenu02.MissionBtnFnc " + mission);
		// Panel handler types are numbered one above the mission, so mission 1 uses
		// LevelSelection02.
		string type = "LevelSelection0" + (mission + 1);
		// The panel starts on the group's first level. Forward is clicked level - (mission - 1) *
		// 10 times, one past the target, and the backward click steps back onto it. For mission 3
		// and level 23 that goes from 21 to 24 and back to 23, which the panel shows as number 3.
		for (int i = (mission - 1) * 10 + 1; i <= level; i++) TestGame.Do("click " + type + ".forwardArrowBtnFunc");
		TestGame.Do("click " + type + ".BackwardArrowBtnFunc");
		// The expected reward, description and needs come from the Items level list, looked up by
		// level number.
		Level need = levelcontainer.Load("Items").Levels.Find(l => l.name == level);
		string screen = TestGame.Do("show");
		Assert.Contains("LevelNumber: \"" + (level - (mission - 1) * 10) + "\"", screen);
		Assert.Contains("Reward: \"" + need.reward + "\"", screen);
		Assert.Contains("LevelDescription: \"" + need.description + "\"", screen);
		// Exactly one mark shows for each need: Tick when the stat meets or passes it, Caution
		// when it falls short. The last row pairs gun 3 with a damage of 16.
		Assert.Equal((damage >= need.Damage, damage < need.Damage), (Shown(panel, "Damage", "Tick"), Shown(panel, "Damage", "Caution")));
		Assert.Equal((16 >= need.range, 16 < need.range), (Shown(panel, "Range", "Tick"), Shown(panel, "Range", "Caution")));
		Assert.True(Shown(panel, "Completed"));
		// Comparing the count of " is loaded" log lines before and after the start click proves
		// that exactly one scene load happened.
		int loads = Debug.messages.Count(m => m.EndsWith(" is loaded"));
		TestGame.Do("click " + type + ".StartMissionBtnFunc");
		Assert.Equal(loads + 1, Debug.messages.Count(m => m.EndsWith(" is loaded")));
		Assert.Equal("city shooting final", Application.loadedLevelName);
		Assert.Equal(level, GameRecord.SelectedLevel);
	}

	[Theory]
	[InlineData(1, "YellowLevelManager", 1)]
	[InlineData(2, "OrangeLevelManager", 10)]
	[InlineData(3, "RedLevelManager", 20)]
	public void LockedLevelShowsThePopUpWhichOkHides(int mission, string panel, int opened)
	{
		// One forward click goes from the group's first level to a level above OpenedLevel. For
		// example, group 2 goes from 11 to 12 with OpenedLevel 10. Start then stays in MainMenu
		// and shows the locked pop-up instead of Completed.
		TestGame.Start("MainMenu", "OpenedLevel=" + opened);
		TestGame.Do("click MainMenuUI.playbutton");
		string type = "LevelSelection0" + (mission + 1);
		TestGame.Do("click MissionMenu02.MissionBtnFnc " + mission, "click " + type + ".forwardArrowBtnFunc", "click " + type + ".StartMissionBtnFunc");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(Shown(panel, "LevelLockedPopUp") && !Shown(panel, "Completed"));
		TestGame.Do("click " + type + ".OkButtonLevelLockedPopUp");
		Assert.False(Shown(panel, "LevelLockedPopUp"));
	}

	[Fact]
	public void LevelGridsOpenByMissionAndLoadTheLevel()
	{
		// OpenedLevel 12 is enough for both grids: grid 1 shows Level10, and grid 2 lets Level12
		// load.
		TestGame.Start("MainMenu", "OpenedLevel=12");
		TestGame.Place("MissionMenu");
		TestGame.Do("click MissionMenu.Mission1Button 1");
		Assert.True(TestGame.Find("MissionMenu(Clone)") == null && Shown("LevelMenu1(Clone)", "Level10"));
		// Rate-us only opens the store page. Back returns to the mission menu, so the second
		// mission button can open grid 2.
		TestGame.Do("click LevelSelection.BtnRateUs", "click LevelSelection.BackButton", "click MissionMenu.Mission2Button 2");
		Assert.Contains("https://play.google.com/store/apps/details?id=com.examplestudio.game", Application.openedUrls);
		Assert.NotNull(TestGame.Find("LevelMenu2(Clone)"));
		// Grid buttons are reached through their object path. Clicking Level12 loads the gameplay
		// scene and records mission 2, level 12.
		TestGame.Do("click Level12/ButtonIndex.ButtonClick");
		Assert.Equal("city shooting final", Application.loadedLevelName);
		Assert.Equal((2, 12), (GameRecord.SelectedMission, GameRecord.SelectedLevel));
	}

	[Fact]
	public void LockedGridLevelsAndMissionOnlyLog()
	{
		// OpenedLevel 4 keeps grid 2 closed and Level5 locked. A locked click only logs, so the
		// scene and SelectedLevel keep their values.
		TestGame.Start("MainMenu", "OpenedLevel=4");
		TestGame.Place("MissionMenu");
		TestGame.Do("click MissionMenu.Mission2Button 2");
		Assert.Null(TestGame.Find("LevelMenu2(Clone)"));
		TestGame.Do("click MissionMenu.Mission1Button 1", "click Level5/ButtonIndex.ButtonClick");
		Assert.True(TestGame.Logged("Level5 is locked"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, GameRecord.SelectedLevel);
	}
}
