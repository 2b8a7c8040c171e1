/*
 * Drives an armor shop panel with four items, keeping each item's buy, equip and equipped buttons
 * in step with the static StoreRecord and GameRecord values. Awake rebuilds the buttons from the
 * stored purchase flags and the stored equipped number. The click handlers then change those same
 * statics while toggling buttons, so the panel shows the same state when it is created again. The
 * equipped number maps 1 to buler, 2 to Sculer, 3 to parma and 4 to heater, and the Armor1 to
 * Armor4 buy handlers follow that same order. Start caches the SoundManager, so handlers that play
 * a sound need Start to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArmorPrefab : MonoBehaviour
{
	/// <summary>
	/// Found by tag in Start, so it is still null while Awake runs.
	/// </summary>
	SoundManager _refsoundManager;

	public Button buyButtonbuler;
	
	public Button buyButtonSculer;
	
	public Button buyButtonparma;
	
	public Button buyButtonheater;

	/// <summary>
	/// Overlay shown by the heater buy handler when coins fall short, and hidden again by OkButton.
	/// </summary>
	public Image BlurBg;

	public Button equipButtonbuler;
	
	public Button equipButtonSculer;
	
	public Button equipButtonparma;
	
	public Button equipButtonheater;
	
	public Button equipedButtonbuler;
	
	public Button equipedButtonSculer;
	
	public Button equipedButtonparma;
	
	public Button equipedButtonheater;
	
	// Use this for initialization
	void Start()
	{
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager> ();
	}
	
	
	void Awake()
	{
		// Hidden first so each new panel opens without the overlay.
		BlurBg.gameObject.SetActive (false);
		
		// A stored flag of 1 marks an item as bought and hides its buy button; any other value
		// leaves the buy button in its prefab state.
		if (StoreRecord.boughtArmorBuller == 1)
		{
			buyButtonbuler.gameObject.SetActive(false);
		}
		
		
		if (StoreRecord.boughtArmorHeater == 1)
		{
			buyButtonheater.gameObject.SetActive(false);
		}

		if (StoreRecord.boughtArmorScutum == 1)
		{
			buyButtonSculer.gameObject.SetActive(false);
		}

		if (StoreRecord.boughtArmorParma == 1)
		{
			buyButtonparma.gameObject.SetActive(false);
		}

	
		// The equipped item loses its equip button, and its equipped button is only made
		// non-interactable, not activated, so it keeps the active state the prefab gives it. Each
		// other item swaps to its equip button only when bought, so unbought items keep their buy
		// buttons. A value outside 1 to 4 changes no equip buttons.
		if (StoreRecord.EquipedArmor == 1)
		{
			equipButtonbuler.gameObject.SetActive(false);
			equipedButtonbuler.interactable = false;
			if (StoreRecord.boughtArmorHeater == 1)
			{
				equipButtonheater.gameObject.SetActive(true);
				equipedButtonheater.gameObject.SetActive(false);	
			}
			if (StoreRecord.boughtArmorScutum == 1)
			{
				equipButtonSculer.gameObject.SetActive(true);
				equipedButtonSculer.gameObject.SetActive(false);	
			}
			if (StoreRecord.boughtArmorParma == 1)
			{
				equipButtonparma.gameObject.SetActive(true);
				equipedButtonparma.gameObject.SetActive(false);	
			}
		}
		else if (StoreRecord.EquipedArmor == 2)
		{
			equipButtonSculer.gameObject.SetActive(false);
			equipedButtonSculer.interactable = false;
			if (StoreRecord.boughtArmorBuller == 1)
			{
				equipButtonbuler.gameObject.SetActive(true);
				equipedButtonbuler.gameObject.SetActive(false);	
			}
			if (StoreRecord.boughtArmorHeater == 1)
			{
				equipButtonheater.gameObject.SetActive(true);
				equipedButtonheater.gameObject.SetActive(false);	
			}
			if (StoreRecord.boughtArmorParma == 1)
			{
				equipButtonparma.gameObject.SetActive(true);
				equipedButtonparma.gameObject.SetActive(false);	
			}
		}
		else if (StoreRecord.EquipedArmor == 3)
		{
			equipButtonparma.gameObject.SetActive(false);
			equipedButtonparma.interactable = false;
			if (StoreRecord.boughtArmorBuller == 1)
			{
				equipButtonbuler.gameObject.SetActive(true);
				equipedButtonbuler.gameObject.SetActive(false);	
			}
			if (StoreRecord.boughtArmorHeater == 1)
			{
				equipButtonheater.gameObject.SetActive(true);
				equipedButtonheater.gameObject.SetActive(false);	
			}
			if (StoreRecord.boughtArmorScutum == 1)
			{
				equipButtonSculer.gameObject.SetActive(true);
				equipedButtonSculer.gameObject.SetActive(false);	
			}
		}
		else if (StoreRecord.EquipedArmor == 4)
		{
			equipButtonheater.gameObject.SetActive(false);
			equipedButtonheater.interactable = false;
			if (StoreRecord.boughtArmorScutum == 1)
			{
				equipButtonSculer.gameObject.SetActive(true);
				equipedButtonSculer.gameObject.SetActive(false);	
			}
			if (StoreRecord.boughtArmorBuller == 1)
			{
				equipButtonbuler.gameObject.SetActive(true);
				equipedButtonbuler.gameObject.SetActive(false);	
			}
			if (StoreRecord.boughtArmorParma == 1)
			{
				equipButtonparma.gameObject.SetActive(true);
				equipedButtonparma.gameObject.SetActive(false);	
			}
		}
	}

	/// <summary>
	/// Swaps this panel for a fresh StoreMenu instance loaded from Resources, parents it under the
	/// object named Canvas at local position (1,1,1) with unit scale, then destroys this panel.
	/// </summary>
	public void BackButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject obj = Instantiate(Resources.Load("StoreMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		obj.transform.parent = GameObject.Find ("Canvas").transform;
		obj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
		obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		Destroy(this.gameObject);
	}
	/// <summary>
	/// Marks buler as equipped and resets every other bought item to show its equip button;
	/// unbought items are skipped, so their buy buttons stay. Example: with parma and heater bought
	/// and heater equipped, heater returns to its equip button, parma keeps its equip button, and
	/// StoreRecord.EquipedArmor becomes 1.
	/// </summary>
	public void EquipBullerbutton()
	{
		equipButtonbuler.gameObject.SetActive (false);
		equipedButtonbuler.gameObject.SetActive (true);
		equipedButtonbuler.interactable = false;
		
		if (StoreRecord.boughtArmorHeater == 1)
		{
			equipButtonheater.gameObject.SetActive (true);
			equipedButtonheater.gameObject.SetActive (false);
		}
		if (StoreRecord.boughtArmorScutum == 1)
		{
			equipButtonSculer.gameObject.SetActive (true);
			equipedButtonSculer.gameObject.SetActive (false);
		}
		if (StoreRecord.boughtArmorParma == 1)
		{
			equipButtonparma.gameObject.SetActive (true);
			equipedButtonparma.gameObject.SetActive (false);
		}
		
		StoreRecord.EquipedArmor = 1;

	}
	
	/// <summary>
	/// Same pattern as EquipBullerbutton for Sculer, storing 2 as the equipped number.
	/// </summary>
	public void EquipScutumbutton()
	{
		equipButtonSculer.gameObject.SetActive (false);
		equipedButtonSculer.gameObject.SetActive (true);
		equipedButtonSculer.interactable = false;

		if (StoreRecord.boughtArmorBuller == 1)
		{
			equipButtonbuler.gameObject.SetActive (true);
			equipedButtonbuler.gameObject.SetActive (false);	
		}		
		if (StoreRecord.boughtArmorHeater == 1)
		{
			equipButtonheater.gameObject.SetActive (true);
			equipedButtonheater.gameObject.SetActive (false);	
		}
		if (StoreRecord.boughtArmorParma == 1)
		{
			equipButtonparma.gameObject.SetActive (true);
			equipedButtonparma.gameObject.SetActive (false);	
		}
		StoreRecord.EquipedArmor = 2;

	}
	/// <summary>
	/// Same pattern for parma, storing 3.
	/// </summary>
	public void EquipParmabutton()
	{
		equipButtonparma.gameObject.SetActive (false);
		equipedButtonparma.gameObject.SetActive (true);
		equipedButtonparma.interactable = false;
		
		if (StoreRecord.boughtArmorBuller == 1)
		{
			equipButtonbuler.gameObject.SetActive (true);
			equipedButtonbuler.gameObject.SetActive (false);	
		}
		if (StoreRecord.boughtArmorHeater == 1)
		{
			equipButtonheater.gameObject.SetActive (true);
			equipedButtonheater.gameObject.SetActive (false);	
		}
		if (StoreRecord.boughtArmorScutum == 1)
		{
			equipButtonSculer.gameObject.SetActive (true);
			equipedButtonSculer.gameObject.SetActive (false);
		}
		StoreRecord.EquipedArmor = 3;

	}
	
	/// <summary>
	/// Same pattern for heater, storing 4.
	/// </summary>
	public void EquipHeaterbutton()
	{
		equipButtonheater.gameObject.SetActive (false);
		equipedButtonheater.gameObject.SetActive (true);
		equipedButtonheater.interactable = false;

		if (StoreRecord.boughtArmorScutum == 1)
		{
			equipButtonSculer.gameObject.SetActive (true);
			equipedButtonSculer.gameObject.SetActive (false);
		}
		if (StoreRecord.boughtArmorBuller == 1)
		{
			equipButtonbuler.gameObject.SetActive (true);
			equipedButtonbuler.gameObject.SetActive (false);	
		}
		if (StoreRecord.boughtArmorParma == 1)
		{
			equipButtonparma.gameObject.SetActive (true);
			equipedButtonparma.gameObject.SetActive (false);	
		}
		StoreRecord.EquipedArmor = 4;

	}

	/// <summary>
	/// Deducts the cost only when coins are at least the cost, so an exact balance ends at zero:
	/// with 500 coins and a cost of 500 the buy succeeds and leaves 0. On success the item swaps
	/// from its buy button to its equip button and is flagged as bought, but it is not equipped. On
	/// failure only a log line is written.
	/// </summary>
	public void Armor1BuyButton(){
		if (GameRecord.CollectedCoins >= StoreRecord.Armor1Cost) {
			GameRecord.CollectedCoins -= StoreRecord.Armor1Cost;
			buyButtonbuler.gameObject.SetActive (false);
			equipButtonbuler.gameObject.SetActive (true);
			equipedButtonbuler.interactable = false;
			StoreRecord.boughtArmorBuller = 1;
		} else {
			Debug.Log("Insufficient Coins");
		}
	}

	/// <summary>
	/// Same as Armor1BuyButton for Sculer, using Armor2Cost and the scutum flag.
	/// </summary>
	public void Armor2BuyButton(){
		if (GameRecord.CollectedCoins >= StoreRecord.Armor2Cost) {
			GameRecord.CollectedCoins -= StoreRecord.Armor2Cost;
			buyButtonSculer.gameObject.SetActive (false);
			equipButtonSculer.gameObject.SetActive (true);
			equipedButtonSculer.interactable = false;
			StoreRecord.boughtArmorScutum = 1;
		} else {
			Debug.Log("Insufficient Coins");
		}
	}

	/// <summary>
	/// Same for parma, using Armor3Cost and the parma flag.
	/// </summary>
	public void Armor3BuyButton(){
		if (GameRecord.CollectedCoins >= StoreRecord.Armor3Cost) {
			GameRecord.CollectedCoins -= StoreRecord.Armor3Cost;
			buyButtonparma.gameObject.SetActive (false);
			equipButtonparma.gameObject.SetActive (true);
			equipedButtonparma.interactable = false;
			StoreRecord.boughtArmorParma = 1;
		} else {
			Debug.Log("Insufficient Coins");
		}
	}

	/// <summary>
	/// Same for heater, using Armor4Cost; when coins fall short it also shows the BlurBg overlay.
	/// </summary>
	public void Armor4BuyButton(){
		if (GameRecord.CollectedCoins >= StoreRecord.Armor4Cost) {
			GameRecord.CollectedCoins -= StoreRecord.Armor4Cost;
			buyButtonheater.gameObject.SetActive (false);
			equipButtonheater.gameObject.SetActive (true);
			equipedButtonheater.interactable = false;
			StoreRecord.boughtArmorHeater = 1;
		} else {
			Debug.Log("Insufficient Coins");
			BlurBg.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Closes the overlay opened by a failed heater purchase.
	/// </summary>
	public void OkButton(){
		BlurBg.gameObject.SetActive (false);
	}
}
