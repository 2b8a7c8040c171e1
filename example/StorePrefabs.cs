// The menu and store prefabs (Resources.Load names): the main menu, settings, exit, the store's
// forwarder, the guns store, the weapon pages, their upgrade pages and the bullet packs.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public static class StorePrefabs
	{
		/// <summary>
		/// Slot 0 is null so that weapon i sits at index i. The loops in Guns and WeaponPage read
		/// indices 1 to 5 only.
		/// </summary>
		static readonly string[] Weapons = { null, "Pistol", "Sniper", "MiniGun", "Ak47", "Bazuka" };
		// GunsManager's slider order [1..6] and the upgrade pages' order [0..5]
		static readonly string[] GunStats = { null, "Damage", "Range", "ClipSize", "Reload", "Zoom", "Body" };
		/// <summary>
		/// This holds the same six names as GunStats but in another order and from index 0. A
		/// stat's index in one array is not its index in the other.
		/// </summary>
		static readonly string[] PageStats = { "Damage", "Range", "Reload", "Body", "ClipSize", "Zoom" };
		/// <summary>
		/// Slot 0 is null because BulletsPage fills packs[0] with the "Packs" image and reads pack
		/// sizes only from 1 to 6.
		/// </summary>
		static readonly string[] Packs = { null, "1", "3", "5", "10", "15", "25" };

		/// <summary>
		/// Each call hands Build.Prefab a name and a builder. The builder makes the root, adds the
		/// page's component and then sets that component's fields to the pieces it made.
		/// </summary>
		public static void Register()
		{
			Menu("MainMenu", MainMenu);
			Menu("SettingMenu", SettingMenu);
			Menu("ExitMenu", r => { Build.Add<ExitMenu>(r); Buttons(r.transform, "Yes", "No", "Game1", "Game2", "Game3"); });
			Menu("StoreMenu", r => { Build.Add<StoreMenu>(r); Buttons(r.transform, "Gun", "Armor", "Health", "Back", "Forward", "Backward"); });
			Menu("Guns", Guns);

			// The Pistol page passes buy = false, so its buy argument is null and only the Equip
			// and Equipped fields are set.
			WeaponPage("9mmMenu", "Pistol", false, (r, buy, eq, eqd) => { PistolMenu m = Build.Add<PistolMenu>(r); m.EquipButton = eq; m.EquipedButton = eqd; });
			WeaponPage("SniperMenu", "Sniper", true, (r, buy, eq, eqd) => { SniperMenu m = Build.Add<SniperMenu>(r); m.BuyButton = buy; m.EquipButton = eq; m.EquipedButton = eqd; });
			WeaponPage("MiniGunMenu", "MiniGun", true, (r, buy, eq, eqd) => { MiniGunMenu m = Build.Add<MiniGunMenu>(r); m.BuyButton = buy; m.EquipButton = eq; m.EquipedButton = eqd; });
			WeaponPage("Ak47Menu", "Ak47", true, (r, buy, eq, eqd) => { Ak47Menu m = Build.Add<Ak47Menu>(r); m.BuyButton = buy; m.EquipButton = eq; m.EquipedButton = eqd; });
			WeaponPage("BazukaMenu", "Bazuka", true, (r, buy, eq, eqd) => { BazukaMenu m = Build.Add<BazukaMenu>(r); m.BuyButton = buy; m.EquipButton = eq; m.EquipedButton = eqd; });

			// Pages with max 1 start each slider at 0.1. The Ak47 page has max 100 and starts each
			// slider at 10.
			UpgradePage("UpgradePistolMenu", 1, true, (r, main, back, buy) => { UpgradePistolMenu m = Build.Add<UpgradePistolMenu>(r); m.MainSlider = main; m.BackSlider = back; });
			// Here hasBuy is false, so buy is null. Only the Ak47 page stores the Buy button; the
			// other pages build one without keeping it.
			UpgradePage("UpgradeSniperMenu", 1, false, (r, main, back, buy) => { UpgradeSniperMenu m = Build.Add<UpgradeSniperMenu>(r); m.MainSlider = main; m.BackSlider = back; });
			UpgradePage("UpgradeMiniGunMenu", 1, true, (r, main, back, buy) => { UpgradeMiniGunMenu m = Build.Add<UpgradeMiniGunMenu>(r); m.MainSlider = main; m.BackSlider = back; });
			UpgradePage("UpgradeBazukaMenu", 1, true, (r, main, back, buy) => { UpgradeBazukaMenu m = Build.Add<UpgradeBazukaMenu>(r); m.MainSlider = main; m.BackSlider = back; });
			UpgradePage("UpgradeAk47Menu", 100, true, (r, main, back, buy) =>
			{
				UpgradeAk47Menu m = Build.Add<UpgradeAk47Menu>(r);
				m.MainSlider = main; m.BackSlider = back; m.Buybtn = buy;
				// The wire runs after Back is built, so this text is added after every other child
				// of the page.
				m.BuyitNow = Build.Text("BuyItNow", r.transform);
			});

			BulletsPage("BuyBulletsPistol", (r, packs, yes, no, fwd, bwd) => { BuyBulletsPistol m = Build.Add<BuyBulletsPistol>(r); m.PackImages = packs; m.PopUpBuyItNow = yes; m.NotEnoughCoins_Image = no; m.ForwardArrowButton = fwd; m.BackwardArrowButton = bwd; });
			BulletsPage("BuyBulletsSniper", (r, packs, yes, no, fwd, bwd) => { BuyBulletsSniper m = Build.Add<BuyBulletsSniper>(r); m.PackImages = packs; m.PopUpBuyItNow = yes; m.NotEnoughCoins_Image = no; m.ForwardArrowButton = fwd; m.BackwardArrowButton = bwd; });
			BulletsPage("BuyBulletsMiniGun", (r, packs, yes, no, fwd, bwd) => { BuyBulletsMiniGun m = Build.Add<BuyBulletsMiniGun>(r); m.PackImages = packs; m.PopUpBuyItNow = yes; m.NotEnoughCoins_Image = no; m.ForwardArrowButton = fwd; m.BackwardArrowButton = bwd; });
			BulletsPage("BuyBulletsAk47", (r, packs, yes, no, fwd, bwd) => { BuyBulletsAk47 m = Build.Add<BuyBulletsAk47>(r); m.PackImages = packs; m.PopUpBuyItNow = yes; m.NotEnoughCoins_Image = no; m.ForwardArrowButton = fwd; m.BackwardArrowButton = bwd; });
			BulletsPage("BuyBulletsBazuka", (r, packs, yes, no, fwd, bwd) => { BuyBulletsBazuka m = Build.Add<BuyBulletsBazuka>(r); m.PackImages = packs; m.PopUpBuyItNow = yes; m.NotEnoughCoins_Image = no; m.ForwardArrowButton = fwd; m.BackwardArrowButton = bwd; });
		}

		/// <summary>A menu prefab: a RectTransform root of that name, filled in.</summary>
		static void Menu(string name, Action<GameObject> fill)
		{
			// The builder fills the root before it returns it, so whatever Build.Prefab gets back
			// is already complete.
			Build.Prefab(name, () => { GameObject root = Build.Ui(name); fill(root); return root; });
		}
		/// <summary>
		/// The button's name is also passed as the third argument of Build.Button.
		/// </summary>
		static Button Btn(string name, Transform parent) { return Build.Button(name, parent, name); }
		/// <summary>
		/// The made buttons are not returned, so these buttons are not stored in any field.
		/// </summary>
		static void Buttons(Transform parent, params string[] names) { foreach (string n in names) Btn(n, parent); }
		/// <summary>A pop-up panel with its buttons.</summary>
		static Image PopUp(string name, Transform parent, params string[] buttons)
		{
			// The buttons are made as children of the panel image, so they belong to the pop-up
			// and not to the page.
			Image i = Build.Image(name, parent);
			Buttons(i.transform, buttons);
			return i;
		}

		static void MainMenu(GameObject root)
		{
			Transform t = root.transform;
			Build.Add<MainMenuUI>(root);
			MainScreenMenu s = Build.Add<MainScreenMenu>(root);
			s.CoinBar = Build.Text("Coins", t);
			s.XpBar = Build.Text("XP", t);
			s.healthBar = Build.Text("Medipacks", t);
			Buttons(t, "Play", "Store", "Settings", "Exit", "MoreGames", "RateUs");
			// Unlike Btn, this passes "sound on" as the third argument instead of the name.
			Button sound = Build.Button("SoundButton", t, "sound on");
			clickCheck c = Build.Add<clickCheck>(sound.gameObject);
			// sound_on takes whatever sprite the button already has, while sound_off is loaded by
			// name.
			c.thisBtn = sound; c.sound_on = sound.image.sprite; c.sound_off = Build.Sprite("sound off");
		}

		static void SettingMenu(GameObject root)
		{
			Transform t = root.transform;
			SettingMenu s = Build.Add<SettingMenu>(root);
			s.Music_on = Build.Sprite("music on"); s.Music_off = Build.Sprite("music off");
			s.sound_on = Build.Sprite("sound on"); s.sound_off = Build.Sprite("sound off");
			s.click_on = Build.Sprite("click on"); s.click_off = Build.Sprite("click off");
			// thisBtn and musicBtn refer to one and the same button.
			s.thisBtn = s.musicBtn = Build.Button("MusicButton", t);
			// Every switch starts showing its "on" sprite.
			s.thisBtn.image.sprite = s.Music_on;
			s.clickbtn = Build.Button("ClickButton", t);
			s.clickbtn.image.sprite = s.click_on;
			s.soundBtn = Build.Button("SoundButton", t);
			s.soundBtn.image.sprite = s.sound_on;
			SoundCheck c = Build.Add<SoundCheck>(s.soundBtn.gameObject);
			c.thisBtn = s.soundBtn; c.sound_on = s.sound_on; c.sound_off = s.sound_off;
			Buttons(t, "Back", "Store");
		}

		static void Guns(GameObject root)
		{
			Transform t = root.transform;
			GunsManager g = Build.Add<GunsManager>(root);
			Build.Add<GunsPrefab>(root);
			// The arrays are sized 6 so the five weapons fit at indices 1 to 5; index 0 stays
			// null.
			g.Btns = new Button[6]; g.img = new Image[6]; g.BtnImages = new Image[6];
			for (int i = 1; i <= 5; i++)
			{
				g.Btns[i] = Btn(Weapons[i] + "Tab", t);
				// weaponIndex and weaponselection get the same index i on the same tab.
				Build.Add<weaponIndex>(g.Btns[i].gameObject).index = i;
				Build.Add<weaponselection>(g.Btns[i].gameObject).index = i;
				g.img[i] = Build.Image(Weapons[i] + "Gun", t);
				Build.Add<RotateAroundItself>(g.img[i].gameObject);
				g.BtnImages[i] = Build.Image(Weapons[i] + "Label", t);
				// The labels start hidden.
				g.BtnImages[i].gameObject.SetActive(false);
			}
			// Sized 7 for the stats at indices 1 to 6. These sliders run from 0 to 100 and start
			// at 0, unlike the upgrade pages.
			g.MainSliders = new Slider[7]; g.BackSliders = new Slider[7]; g.UpgradeBtns = new Button[7];
			for (int i = 1; i <= 6; i++)
			{
				g.MainSliders[i] = Build.Slider(GunStats[i], t, 0, 100, 0);
				g.BackSliders[i] = Build.Slider(GunStats[i] + "Next", t, 0, 100, 0);
				g.UpgradeBtns[i] = Btn(GunStats[i] + "Upgrade", t);
			}
			g.ZoomImage = Build.Image("ZoomIcon", t);
			g.GunPriceText = Build.Text("Price", t);
			g.BulletImage = Build.Image("Bullets", t);
			// The count is a child of the bullet image, not of the page root.
			g.TotalBullets = Build.Text("BulletCount", g.BulletImage.transform);
			g.BuyButton = Btn("Buy", t);
			g.EquipButton = Btn("Equip", t);
			g.EquipedButton = Btn("Equipped", t);
			g.UpgradeButton = Btn("Upgrade", t);
			g.BuyBulletsButton = Btn("BuyBullets", t);
			g.BackfromUpgrade = Btn("BackFromUpgrade", t);
			// This Back button is not stored in any GunsManager field.
			Btn("Back", t);
			g.UpgradePopUp = PopUp("UpgradePopUp", t, "Yes", "No");
			// This text sits inside the upgrade pop-up, next to its Yes and No buttons.
			g.BuyItNow = Build.Text("BuyItNow", g.UpgradePopUp.transform);
			g.NotEnoughtCoinsPopUp = PopUp("NotEnoughCoinsPopUp", t, "Cross");
			// The upgrade price text is placed inside the not-enough-coins pop-up.
			g.UpgradationPrice_text = Build.Text("UpgradePrice", g.NotEnoughtCoinsPopUp.transform);
			g.MaxedOut = PopUp("MaxedOutPopUp", t, "Ok");
			g.WeaponLockedPopUp = PopUp("WeaponLockedPopUp", t, "Ok");
			g.WeaponLockedDetails_text = Build.Text("LockedDetails", g.WeaponLockedPopUp.transform);
		}

		/// <summary>A weapon page: the weapon tabs, Buy (when the page has one), Equip, Equipped, Upgrade, Buy bullets, Back.</summary>
		static void WeaponPage(string name, string weapon, bool buy, Action<GameObject, Button, Button, Button> wire)
		{
			Menu(name, r =>
			{
				Transform t = r.transform;
				Build.Image(weapon + "Gun", t);
				// Every page builds all five tabs, including the tab for its own weapon.
				for (int i = 1; i <= 5; i++) Btn(Weapons[i] + "Tab", t);
				// C# evaluates arguments left to right, so Buy (when made), Equip and Equipped are
				// created in that order, after the tabs and before Upgrade, BuyBullets and Back.
				wire(r, buy ? Btn("Buy", t) : null, Btn("Equip", t), Btn("Equipped", t));
				Buttons(t, "Upgrade", "BuyBullets", "Back");
			});
		}

		/// <summary>An upgrade page: six stats, each a bar (MainSlider) over its next step (BackSlider) and a button; Buy (where the page has one) and Back.</summary>
		static void UpgradePage(string name, float max, bool hasBuy, Action<GameObject, Slider[], Slider[], Button> wire)
		{
			Menu(name, r =>
			{
				Transform t = r.transform;
				// Both arrays are indexed 0 to 5 in PageStats order; no slot is left empty here.
				Slider[] main = new Slider[6], back = new Slider[6];
				for (int i = 0; i < 6; i++)
				{
					// The starting value is a tenth of max. With max 100 that is 10; with max 1 it
					// is 0.1.
					main[i] = Build.Slider(PageStats[i], t, 0, max, max / 10);
					back[i] = Build.Slider(PageStats[i] + "Next", t, 0, max, max / 10);
					Btn(PageStats[i] + "Upgrade", t);
				}
				// When hasBuy is false, no Buy button is made and the wire receives null.
				Button buy = hasBuy ? Btn("Buy", t) : null;
				Btn("Back", t);
				// The wire runs last, so every slider and button already exists when it is called.
				wire(r, main, back, buy);
			});
		}

		/// <summary>A bullets page: PackImages [1..6] (packs of 1, 3, 5, 10, 15, 25, each with its buy button), the confirm and not-enough-coins pop-ups, the arrows and Back.</summary>
		static void BulletsPage(string name, Action<GameObject, Image[], Image, GameObject, Button, Button> wire)
		{
			Menu(name, r =>
			{
				Transform t = r.transform;
				// Seven slots: slot 0 holds the "Packs" image and slots 1 to 6 hold the packs.
				// Every pack image is parented to the page root, not to slot 0.
				Image[] packs = new Image[7];
				packs[0] = Build.Image("Packs", t);
				for (int i = 1; i <= 6; i++)
				{
					packs[i] = Build.Image("PackOf" + Packs[i], t);
					// Each buy button is a child of its pack image. For example, i = 4 makes
					// "BuyPackOf10" under "PackOf10".
					Btn("BuyPackOf" + Packs[i], packs[i].transform);
				}
				Image confirm = PopUp("BuyItNowPopUp", t, "Yes", "No");
				// The confirm pop-up is passed as an Image, but this one is passed as its
				// GameObject.
				GameObject notEnough = PopUp("NotEnoughCoinsPopUp", t, "Cross").gameObject;
				// Forward and Backward are made while the arguments are evaluated, so they exist
				// before the wire runs. Back is made only after the wire returns.
				wire(r, packs, confirm, notEnough, Btn("Forward", t), Btn("Backward", t));
				Btn("Back", t);
			});
		}
	}
}
