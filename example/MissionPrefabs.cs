// The mission and level prefabs ("UpgradedMissionMenu", "MissionMenu", "LevelMenu1", "LevelMenu2")
// and the two store pages that only StoreMenu's own buttons open ("Armor", "health").
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public static class MissionPrefabs
	{
		/// <summary>
		/// Row labels of each level panel; the tick and caution arrays have one entry per label, in
		/// this order.
		/// </summary>
		static readonly string[] Stats = { "Gun", "Damage", "Range", "Stability", "Zoom", "Clip size", "Reload" };

		/// <summary>
		/// Registers six prefabs by name. LevelMenu1 covers levels 1 to 10 and LevelMenu2 covers 11
		/// to 20.
		/// </summary>
		public static void Register()
		{
			Build.Prefab("Armor", Armor);
			Build.Prefab("health", Health);
			Build.Prefab("UpgradedMissionMenu", UpgradedMissionMenu);
			Build.Prefab("MissionMenu", MissionMenu);
			Build.Prefab("LevelMenu1", () => LevelMenu("LevelMenu1", 1));
			Build.Prefab("LevelMenu2", () => LevelMenu("LevelMenu2", 11));
		}

		/// <summary>A button with its label as a child Text.</summary>
		static Button Btn(string name, Transform parent, string label)
		{
			// The button's sprite takes the button's own name, and its caption is a child Text
			// called "Label".
			Button b = Build.Button(name, parent, name);
			Build.Text("Label", b.transform, label);
			return b;
		}

		/// <summary>A pop-up (an Image) with its message and an OK button.</summary>
		static Image PopUp(string name, Transform parent, string message, bool ok = true)
		{
			// Passing ok as false leaves the message without a button, as the two locked-mission
			// pop-ups are built.
			Image i = Build.Image(name, parent, "blur");
			Build.Text("Message", i.transform, message);
			if (ok) Btn("Ok", i.transform, "OK");
			return i;
		}

		/// <summary>The four armors; each slot stacks its equipped, equip and buy buttons (the last drawn on top).</summary>
		static GameObject Armor()
		{
			GameObject root = Build.Ui("Armor");
			ArmorPrefab a = root.AddComponent<ArmorPrefab>();
			Build.Text("Title", root.transform, "ARMOR");
			Button[][] slots = new Button[4][];
			string[] names = { "Buller", "Scutum", "Parma", "Heater" };
			int[] prices = { 100, 500, 1000, 1500 };
			for (int i = 0; i < 4; i++)
			{
				Transform slot = Build.Ui(names[i], root.transform).transform;
				Build.Text("Price", slot, names[i].ToUpper() + ": " + prices[i] + " COINS");
				// Creates the equipped, equip and buy buttons in that order, so buy is the last
				// child. The slot array lists them as buy, equip, equipped, which sets indices 0,
				// 1 and 2 below. Slot 0 reads "BULLER: 100 COINS".
				Button equipped = Btn("Equipped", slot, "EQUIPPED"), equip = Btn("Equip", slot, "EQUIP");
				slots[i] = new[] { Btn("Buy", slot, "BUY"), equip, equipped };
			}
			a.buyButtonbuler = slots[0][0]; a.equipButtonbuler = slots[0][1]; a.equipedButtonbuler = slots[0][2];
			a.buyButtonSculer = slots[1][0]; a.equipButtonSculer = slots[1][1]; a.equipedButtonSculer = slots[1][2];
			a.buyButtonparma = slots[2][0]; a.equipButtonparma = slots[2][1]; a.equipedButtonparma = slots[2][2];
			a.buyButtonheater = slots[3][0]; a.equipButtonheater = slots[3][1]; a.equipedButtonheater = slots[3][2];
			Btn("Back", root.transform, "BACK");
			a.BlurBg = PopUp("BlurBg", root.transform, "INSUFFICIENT COINS");
			return root;
		}

		static GameObject Health()
		{
			GameObject root = Build.Ui("health");
			HealthMenu h = root.AddComponent<HealthMenu>();
			Build.Text("Title", root.transform, "MEDIPACKS");
			int[] prices = { 100, 500, 1000, 1500 };
			// Builds labels such as "1 MEDIPACK: 100 COINS" and "2 MEDIPACKS: 500 COINS". These
			// buttons go to no HealthMenu field.
			for (int i = 0; i < 4; i++) Btn("Pack" + (i + 1), root.transform, (i + 1) + " MEDIPACK" + (i > 0 ? "S" : "") + ": " + prices[i] + " COINS");
			Btn("Back", root.transform, "BACK");
			h.BlurBg = PopUp("BlurBg", root.transform, "INSUFFICIENT COINS");
			return root;
		}

		/// <summary>The mission menu: three mission groups, each a level manager with its level panel.</summary>
		static GameObject UpgradedMissionMenu()
		{
			GameObject root = Build.Ui("UpgradedMissionMenu");
			root.AddComponent<UpgradeMissionMenu>();
			MissionMenu02 m = root.AddComponent<MissionMenu02>();
			Build.Text("Title", root.transform, "SELECT MISSION");
			for (int i = 1; i <= 3; i++) Btn("Mission" + i, root.transform, "MISSION " + i);
			Btn("Store", root.transform, "STORE");
			Btn("Back", root.transform, "BACK");
			// Each group panel gets its own selection class; the three classes share field names,
			// so LevelPanel wires them alike.
			m.YellowLevelManager = LevelPanel<LevelSelection02>("YellowLevelManager", root.transform, 0);
			m.OrangeLevelManager = LevelPanel<LevelSelection03>("OrangeLevelManager", root.transform, 10);
			m.RedLevelManager = LevelPanel<LevelSelection04>("RedLevelManager", root.transform, 20);
			// The locked pop-ups have no OK button.
			m.OrangePopUp = PopUp("OrangePopUp", root.transform, "MISSION 2 LOCKED: REACH LEVEL 10", false).gameObject;
			m.RedPopUp = PopUp("RedPopUp", root.transform, "MISSION 3 LOCKED: REACH LEVEL 20", false).gameObject;
			return root;
		}

		/// <summary>A level panel (LevelSelection02, 03 or 04 share their field names): texts, arrows, stat ticks and cautions, pop-up.</summary>
		static GameObject LevelPanel<T>(string name, Transform parent, int offset) where T : MonoBehaviour
		{
			GameObject p = Build.Ui(name, parent);
			T s = p.AddComponent<T>();
			// The arrays go into the wiring before they are filled. Since they are references, the
			// fields set at the end see the images the loop adds.
			Image[] ticks = new Image[Stats.Length], cautions = new Image[Stats.Length];
			// Each key must exactly match a field name on every selection class used here;
			// Build.Set finds fields by name, private ones included.
			Dictionary<string, object> wiring = new Dictionary<string, object>
			{
				{ "LevelNumber", Build.Text("LevelNumber", p.transform, "1") },
				{ "LevelName", Build.Text("LevelName", p.transform) },
				{ "LevelDescription", Build.Text("LevelDescription", p.transform) },
				{ "Reward_text", Build.Text("Reward", p.transform) },
				{ "CompletedImage", Build.Image("Completed", p.transform, "completed") },
				{ "BackArrowBtn", Btn("BackArrow", p.transform, "<") },
				{ "ForwardArrowBtn", Btn("ForwardArrow", p.transform, ">") },
				{ "StartMissionBtn", Btn("StartMission", p.transform, "START MISSION") },
				{ "GreenTickImage", ticks },
				{ "CautionImage", cautions },
			};
			for (int i = 0; i < Stats.Length; i++)
			{
				// Each stat row is a Text whose children are that stat's tick and caution images.
				Transform row = Build.Text(Stats[i], p.transform, Stats[i].ToUpper()).transform;
				ticks[i] = Build.Image("Tick", row, "tick");
				cautions[i] = Build.Image("Caution", row, "caution");
			}
			// Hides the caution on the first row, "Gun", when the panel is built.
			cautions[0].gameObject.SetActive(false);
			Btn("UpgradeIcon", p.transform, "UPGRADE");
			wiring["levelLockedPopUp"] = PopUp("LevelLockedPopUp", p.transform, "LEVEL LOCKED");
			// All fields are set together, after the pop-up entry is added.
			foreach (KeyValuePair<string, object> w in wiring) Build.Set(s, w.Key, w.Value);
			return p;
		}

		static GameObject MissionMenu()
		{
			GameObject root = Build.Ui("MissionMenu");
			root.AddComponent<MissionMenu>();
			Build.Text("Title", root.transform, "SELECT MISSION");
			Btn("Mission1", root.transform, "MISSION 1");
			Btn("Mission2", root.transform, "MISSION 2");
			Btn("Store", root.transform, "STORE");
			Btn("Back", root.transform, "BACK");
			return root;
		}

		/// <summary>A grid of ten level buttons, each with ButtonIndex (levels first to first + 9).</summary>
		static GameObject LevelMenu(string name, int first)
		{
			GameObject root = Build.Ui(name);
			LevelSelection l = root.AddComponent<LevelSelection>();
			l.level_locked = Build.Sprite("level locked");
			l.level_unlocked = Build.Sprite("level unlocked");
			// Gives "MISSION 1" for first = 1 and "MISSION 2" for first = 11 (11/10 + 1).
			Build.Text("Title", root.transform, "MISSION " + (first / 10 + 1));
			Button[] buttons = new Button[10];
			for (int i = 0; i < 10; i++)
			{
				buttons[i] = Btn("Level" + (first + i), root.transform, (first + i).ToString());
				// Each button's name, caption and ButtonIndex all carry the same level number, 1
				// to 10 or 11 to 20.
				buttons[i].gameObject.AddComponent<ButtonIndex>().indexNo = first + i;
			}
			// The first menu fills levelBtn1 and the other fills levelBtn2. The unused array is
			// left empty rather than null.
			l.levelBtn1 = first == 1 ? buttons : new Button[0];
			l.levelBtn2 = first == 1 ? new Button[0] : buttons;
			Btn("Store", root.transform, "STORE");
			Btn("Back", root.transform, "BACK");
			Btn("RateUs", root.transform, "RATE US");
			return root;
		}
	}
}
