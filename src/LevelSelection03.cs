/*
 * Drives a ten-entry level-selection panel: indexNo picks a level whose record in the container
 * loaded from path has name indexNo + 10, and that record's description, objective and reward are
 * written to the UI. For each of six weapon stats, the equipped gun's StoreRecord value is
 * compared with the level's requirement, and either a green tick or a caution icon is shown for
 * that stat. Awake clears all indicators, and Start then fills them in for the first entry; the
 * forward and backward arrow handlers repeat the same lookup after moving indexNo. Update toggles
 * a completed badge from GameRecord. StartMissionBtnFunc either loads the shooting scene or shows
 * a locked pop-up, depending on GameRecord.OpenedLevel and on flags the arrow handlers set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Awake before Start, so the indicators are hidden first and then set for entry 1. The
/// public button handlers call _refsoundManager, so they need Start to have run before a button is
/// pressed.
/// </summary>
public class LevelSelection03 : MonoBehaviour {

	/// <summary>
	/// Resource path passed to levelcontainer.Load. Start and both arrow handlers each call Load
	/// with it again, instead of keeping one container.
	/// </summary>
	public const string path = "Items";
	/// <summary>
	/// Found by tag in Start. Every button handler except OkButtonLevelLockedPopUp dereferences it,
	/// so a missing SoundManager object breaks all of them.
	/// </summary>
	private SoundManager _refsoundManager;
	private SettingMenu _referncetosettingmenu;
	/// <summary>
	/// Hidden in Awake, shown by StartMissionBtnFunc when the chosen level is above
	/// GameRecord.OpenedLevel, and hidden again by OkButtonLevelLockedPopUp.
	/// </summary>
	public Image levelLockedPopUp;
	/// <summary>
	/// Panel position, kept in the range 1 to 10 by the arrow handlers. The level record shown is
	/// the one whose name equals indexNo + 10, so positions 1 to 10 map to names 11 to 20.
	/// </summary>
	private int indexNo = 1;
	/// <summary>
	/// Filled with the matched level's reward, converted with ToString, whenever a level is looked
	/// up.
	/// </summary>
	public Text Reward_text;
	/// <summary>
	/// Only slots 1 to 6 are used: 1 damage, 2 range, 3 stability (compared against Body_N), 4
	/// zoom, 5 clip size, 6 reload. Slot 0 is never touched, so the array needs at least seven
	/// entries.
	/// </summary>
	public Image[] GreenTickImage;
	/// <summary>
	/// Paired by index with GreenTickImage, so for each stat exactly one of the two is active after
	/// a lookup. Awake loops up to GreenTickImage.Length over both arrays, so this one must be at
	/// least as long.
	/// </summary>
	public Image[] CautionImage;
	// Use this for initialization
	void Start () {
		// Looks up the object tagged SoundManager and keeps its component for the button sounds
		// and the music calls made before a scene load.
		_refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
		_referncetosettingmenu = FindObjectOfType(typeof(SettingMenu)) as SettingMenu;
		// Start shows entry 1, so this first lookup finds the level named 11.
		levelcontainer container = levelcontainer.Load(path);
		// Every record is scanned with no break. If two records share the matching name, the later
		// one's text and indicators win. If none matches, the texts keep whatever the scene had
		// and the indicators stay hidden from Awake.
		foreach(Level item in container.Levels){
		// Matching is by numeric name offset by 10. With indexNo 1, only the record whose name is
		// 11 is used.
		if(item.name == indexNo+10){
		LevelDescription.text = item.description;
		LevelName.text = item.objective;
		 Reward_text.text = item.reward.ToString();

		 // Only guns 1 to 5 have a branch, and each branch reads that gun's own _N fields. For any
		 // other EquipedGun value, no indicator is changed, so in Start they remain hidden from
		 // Awake.
		 if(StoreRecord.EquipedGun==1){
			 // A stat below the requirement shows the caution icon; a stat equal to or above it
			 // shows the tick. For example, Damage_1 30 against a required 40 gives caution in
			 // slot 1, while 40 against 40 gives a tick.
			 if(StoreRecord.Damage_1<item.Damage){
			 GreenTickImage[1].gameObject.SetActive(false);
			 CautionImage[1].gameObject.SetActive(true);
		 }else if(StoreRecord.Damage_1>=item. Damage ){
			 GreenTickImage[1].gameObject.SetActive(true);
			 CautionImage[1].gameObject.SetActive(false);
		 }

		 // Range goes to slot 2, with the same rule: below the requirement is caution, at or above
		 // it is a tick.
		 if(StoreRecord.Range_1<item.range){
			 GreenTickImage[2].gameObject.SetActive(false);
			 CautionImage[2].gameObject.SetActive(true);
		 }else if(StoreRecord.Range_1>=item.range ){
			 GreenTickImage[2].gameObject.SetActive(true);
			 CautionImage[2].gameObject.SetActive(false);
		 }

		  // Stability is checked through the gun's Body_1 value and shown in slot 3.
		  if(StoreRecord.Body_1<item.stability) {
			 GreenTickImage[3].gameObject.SetActive(false);
			 CautionImage[3].gameObject.SetActive(true);
		 }else if(StoreRecord.Body_1>=item.stability ){
			 GreenTickImage[3].gameObject.SetActive(true);
			 CautionImage[3].gameObject.SetActive(false);
		 }

		   // Zoom goes to slot 4. For example, Zoom_1 2 against a required 3 shows caution.
		   if(StoreRecord.Zoom_1<item.zoom){
			 GreenTickImage[4].gameObject.SetActive(false);
			 CautionImage[4].gameObject.SetActive(true);
		 }else if(StoreRecord.Zoom_1>=item.zoom ){
			 GreenTickImage[4].gameObject.SetActive(true);
			 CautionImage[4].gameObject.SetActive(false);
		 }
		// Clip size goes to slot 5.
		if(StoreRecord.Clipsize_1<item.clipSize){
			 GreenTickImage[5].gameObject.SetActive(false);
			 CautionImage[5].gameObject.SetActive(true);
		 }else if(StoreRecord.Clipsize_1>=item.clipSize){
			 GreenTickImage[5].gameObject.SetActive(true);
			 CautionImage[5].gameObject.SetActive(false);
		 }
		// Reload uses the same rule in slot 6: a gun value equal to or greater than the level's
		// reLoad counts as met.
		if(StoreRecord.Reload_1<item.reLoad){
			 GreenTickImage[6].gameObject.SetActive(false);
			 CautionImage[6].gameObject.SetActive(true);
		 }else if(StoreRecord.Reload_1>=item.reLoad){
			 GreenTickImage[6].gameObject.SetActive(true);
			 CautionImage[6].gameObject.SetActive(false);
		 }
		 }else if(StoreRecord.EquipedGun==2) {
			 if(StoreRecord.Damage_2<item.Damage){
			 GreenTickImage[1].gameObject.SetActive(false);
			 CautionImage[1].gameObject.SetActive(true);
		 }else if(StoreRecord.Damage_2>=item. Damage ){
			 GreenTickImage[1].gameObject.SetActive(true);
			 CautionImage[1].gameObject.SetActive(false);
		 }

		 if(StoreRecord.Range_2<item.range){
			 GreenTickImage[2].gameObject.SetActive(false);
			 CautionImage[2].gameObject.SetActive(true);
		 }else if(StoreRecord.Range_2>=item.range ){
			 GreenTickImage[2].gameObject.SetActive(true);
			 CautionImage[2].gameObject.SetActive(false);
		 }

		  if(StoreRecord.Body_2<item.stability) {
			 GreenTickImage[3].gameObject.SetActive(false);
			 CautionImage[3].gameObject.SetActive(true);
		 }else if(StoreRecord.Body_2>=item.stability ){
			 GreenTickImage[3].gameObject.SetActive(true);
			 CautionImage[3].gameObject.SetActive(false);
		 }

		   if(StoreRecord.Zoom_2<item.zoom){
			 GreenTickImage[4].gameObject.SetActive(false);
			 CautionImage[4].gameObject.SetActive(true);
		 }else if(StoreRecord.Zoom_2>=item.zoom ){
			 GreenTickImage[4].gameObject.SetActive(true);
			 CautionImage[4].gameObject.SetActive(false);
		 }
		if(StoreRecord.Clipsize_2<item.clipSize){
			 GreenTickImage[5].gameObject.SetActive(false);
			 CautionImage[5].gameObject.SetActive(true);
		 }else if(StoreRecord.Clipsize_2>=item.clipSize){
			 GreenTickImage[5].gameObject.SetActive(true);
			 CautionImage[5].gameObject.SetActive(false);
		 }
		if(StoreRecord.Reload_2<item.reLoad){
			 GreenTickImage[6].gameObject.SetActive(false);
			 CautionImage[6].gameObject.SetActive(true);
		 }else if(StoreRecord.Reload_2>=item.reLoad){
			 GreenTickImage[6].gameObject.SetActive(true);
			 CautionImage[6].gameObject.SetActive(false);
		 }
		 } else if(StoreRecord.EquipedGun==3){
			  if(StoreRecord.Damage_3<item.Damage){
			 GreenTickImage[1].gameObject.SetActive(false);
			 CautionImage[1].gameObject.SetActive(true);
		 }else if(StoreRecord.Damage_3>=item. Damage ){
			 GreenTickImage[1].gameObject.SetActive(true);
			 CautionImage[1].gameObject.SetActive(false);
		 }

		 if(StoreRecord.Range_3<item.range){
			 GreenTickImage[2].gameObject.SetActive(false);
			 CautionImage[2].gameObject.SetActive(true);
		 }else if(StoreRecord.Range_3>=item.range ){
			 GreenTickImage[2].gameObject.SetActive(true);
			 CautionImage[2].gameObject.SetActive(false);
		 }

		  if(StoreRecord.Body_3<item.stability) {
			 GreenTickImage[3].gameObject.SetActive(false);
			 CautionImage[3].gameObject.SetActive(true);
		 }else if(StoreRecord.Body_3>=item.stability ){
			 GreenTickImage[3].gameObject.SetActive(true);
			 CautionImage[3].gameObject.SetActive(false);
		 }

		   if(StoreRecord.Zoom_3<item.zoom){
			 GreenTickImage[4].gameObject.SetActive(false);
			 CautionImage[4].gameObject.SetActive(true);
		 }else if(StoreRecord.Zoom_3>=item.zoom ){
			 GreenTickImage[4].gameObject.SetActive(true);
			 CautionImage[4].gameObject.SetActive(false);
		 }
		if(StoreRecord.Clipsize_3<item.clipSize){
			 GreenTickImage[5].gameObject.SetActive(false);
			 CautionImage[5].gameObject.SetActive(true);
		 }else if(StoreRecord.Clipsize_3>=item.clipSize){
			 GreenTickImage[5].gameObject.SetActive(true);
			 CautionImage[5].gameObject.SetActive(false);
		 }
		if(StoreRecord.Reload_3<item.reLoad){
			 GreenTickImage[6].gameObject.SetActive(false);
			 CautionImage[6].gameObject.SetActive(true);
		 }else if(StoreRecord.Reload_3>=item.reLoad){
			 GreenTickImage[6].gameObject.SetActive(true);
			 CautionImage[6].gameObject.SetActive(false);
		 }
		 } 
		 else if(StoreRecord.EquipedGun==4){
			  if(StoreRecord.Damage_4<item.Damage){
			 GreenTickImage[1].gameObject.SetActive(false);
			 CautionImage[1].gameObject.SetActive(true);
		 }else if(StoreRecord.Damage_4>=item. Damage ){
			 GreenTickImage[1].gameObject.SetActive(true);
			 CautionImage[1].gameObject.SetActive(false);
		 }

		 if(StoreRecord.Range_4<item.range){
			 GreenTickImage[2].gameObject.SetActive(false);
			 CautionImage[2].gameObject.SetActive(true);
		 }else if(StoreRecord.Range_4>=item.range ){
			 GreenTickImage[2].gameObject.SetActive(true);
			 CautionImage[2].gameObject.SetActive(false);
		 }

		  if(StoreRecord.Body_4<item.stability) {
			 GreenTickImage[3].gameObject.SetActive(false);
			 CautionImage[3].gameObject.SetActive(true);
		 }else if(StoreRecord.Body_4>=item.stability ){
			 GreenTickImage[3].gameObject.SetActive(true);
			 CautionImage[3].gameObject.SetActive(false);
		 }

		   if(StoreRecord.Zoom_4<item.zoom){
			 GreenTickImage[4].gameObject.SetActive(false);
			 CautionImage[4].gameObject.SetActive(true);
		 }else if(StoreRecord.Zoom_4>=item.zoom ){
			 GreenTickImage[4].gameObject.SetActive(true);
			 CautionImage[4].gameObject.SetActive(false);
		 }
		if(StoreRecord.Clipsize_4<item.clipSize){
			 GreenTickImage[5].gameObject.SetActive(false);
			 CautionImage[5].gameObject.SetActive(true);
		 }else if(StoreRecord.Clipsize_4>=item.clipSize){
			 GreenTickImage[5].gameObject.SetActive(true);
			 CautionImage[5].gameObject.SetActive(false);
		 }
		if(StoreRecord.Reload_4<item.reLoad){
			 GreenTickImage[6].gameObject.SetActive(false);
			 CautionImage[6].gameObject.SetActive(true);
		 }else if(StoreRecord.Reload_4>=item.reLoad){
			 GreenTickImage[6].gameObject.SetActive(true);
			 CautionImage[6].gameObject.SetActive(false);
		 }
		 } else if(StoreRecord.EquipedGun==5){
			  if(StoreRecord.Damage_5<item.Damage){
			 GreenTickImage[1].gameObject.SetActive(false);
			 CautionImage[1].gameObject.SetActive(true);
		 }else if(StoreRecord.Damage_5>=item. Damage ){
			 GreenTickImage[1].gameObject.SetActive(true);
			 CautionImage[1].gameObject.SetActive(false);
		 }

		 if(StoreRecord.Range_5<item.range){
			 GreenTickImage[2].gameObject.SetActive(false);
			 CautionImage[2].gameObject.SetActive(true);
		 }else if(StoreRecord.Range_5>=item.range ){
			 GreenTickImage[2].gameObject.SetActive(true);
			 CautionImage[2].gameObject.SetActive(false);
		 }

		  if(StoreRecord.Body_5<item.stability) {
			 GreenTickImage[3].gameObject.SetActive(false);
			 CautionImage[3].gameObject.SetActive(true);
		 }else if(StoreRecord.Body_5>=item.stability ){
			 GreenTickImage[3].gameObject.SetActive(true);
			 CautionImage[3].gameObject.SetActive(false);
		 }

		   if(StoreRecord.Zoom_5<item.zoom){
			 GreenTickImage[4].gameObject.SetActive(false);
			 CautionImage[4].gameObject.SetActive(true);
		 }else if(StoreRecord.Zoom_5>=item.zoom ){
			 GreenTickImage[4].gameObject.SetActive(true);
			 CautionImage[4].gameObject.SetActive(false);
		 }
		if(StoreRecord.Clipsize_5<item.clipSize) {
			 GreenTickImage[5].gameObject.SetActive(false);
			 CautionImage[5].gameObject.SetActive(true);
		 }else if(StoreRecord.Clipsize_5>=item.clipSize){
			 GreenTickImage[5].gameObject.SetActive(true);
			 CautionImage[5].gameObject.SetActive(false);
		 }
		if(StoreRecord.Reload_5<item.reLoad){
			 GreenTickImage[6].gameObject.SetActive(false);
			 CautionImage[6].gameObject.SetActive(true);
		 }else if(StoreRecord.Reload_5>=item.reLoad){
			 GreenTickImage[6].gameObject.SetActive(true);
			 CautionImage[6].gameObject.SetActive(false);
		 }
		 }
		 
		}
		}
	}
	
	/// <summary>
	/// Runs before Start, and before any button can be pressed.
	/// </summary>
	void Awake() {
		// Starts at 1 to match the slots that the lookups use. Every tick and caution is hidden,
		// so a stat with no lookup result shows neither.
		for(int i=1;i<GreenTickImage.Length;i++){
			GreenTickImage[i].gameObject.SetActive(false);
			CautionImage[i].gameObject.SetActive(false);
		}
		// indexNo has only its initial value here, so this always writes "1" to the level number.
		if(indexNo==1){
			LevelNumber.text  = indexNo.ToString();
		}
		// The badge is hidden only until the first Update, which sets it again from GameRecord.
		CompletedImage.gameObject.SetActive(false);
		// The pop-up starts hidden and appears only after a locked level is picked in
		// StartMissionBtnFunc.
		levelLockedPopUp.gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
		// Checked every frame from the shared GameRecord values, not from indexNo. For example,
		// SelectedLevel 12 with OpenedLevel 13 shows the badge, while 13 with 13 hides it.
		if(GameRecord.SelectedLevel<GameRecord.OpenedLevel){
			CompletedImage.gameObject.SetActive(true);
		}else{
			CompletedImage.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Set to true by the forward and backward handlers and never cleared in this class.
	/// StartMissionBtnFunc reads them to choose between its two unlocked-level branches.
	/// </summary>
	private bool flagForForward;
	private bool flagForBackward;
	/// <summary>
	/// Moves the panel to the next entry, refreshes its texts and stat indicators, and records that
	/// forward was pressed.
	/// </summary>
	public void forwardArrowBtnFunc() {
		_refsoundManager.PlayBtnSound();
		// Any forward press re-enables the back arrow, because there is now, or already was, an
		// entry behind.
		BackArrowBtn.interactable = true;
		// The upper bound is 10. Going from 9 to 10 does not disable this button; only a further
		// press while already at 10 reaches the else-if branch that does.
		if(indexNo < 10 ) {
			indexNo++;
			// SelectedLevel is shifted by one in step with indexNo, not set absolutely. It is set
			// absolutely only in StartMissionBtnFunc, so the Update badge depends on whatever
			// value SelectedLevel had before.
			GameRecord.SelectedLevel++;
			// Logs the shared selected level after each forward step.
			Debug.Log("Gamerecord.selected level"+GameRecord.SelectedLevel);
			LevelNumber.text = indexNo.ToString();

			// Same lookup as in Start, for the new indexNo. For example, stepping from 2 to 3
			// shows the record named 13.
			levelcontainer container = levelcontainer.Load(path);
			foreach(Level item in container.Levels){
				if(item.name == indexNo+10){
					LevelDescription.text = item.description;
					LevelName.text = item.objective;
					Reward_text.text = item.reward.ToString();

					// The per-gun branches match those in Start: slots 1 to 6 are damage, range,
					// Body/stability, zoom, clip size and reload, with the >= rule.
					if(StoreRecord.EquipedGun == 1) {
						 // Below the required damage shows caution in slot 1; equal or above shows
						 // the tick.
						 if(StoreRecord.Damage_1<item.Damage){
							 GreenTickImage[1].gameObject.SetActive(false);
							 CautionImage[1].gameObject.SetActive(true);
						 }else if(StoreRecord.Damage_1>=item. Damage ){
							 GreenTickImage[1].gameObject.SetActive(true);
							 CautionImage[1].gameObject.SetActive(false);
						 }
					
						 // Range goes to slot 2.
						 if(StoreRecord.Range_1<item.range){
							 GreenTickImage[2].gameObject.SetActive(false);
							 CautionImage[2].gameObject.SetActive(true);
						 }else if(StoreRecord.Range_1>=item.range ){
							 GreenTickImage[2].gameObject.SetActive(true);
							 CautionImage[2].gameObject.SetActive(false);
						 }
					
						  // Body_1 is compared with the level's stability, in slot 3.
						  if(StoreRecord.Body_1<item.stability) {
							 GreenTickImage[3].gameObject.SetActive(false);
							 CautionImage[3].gameObject.SetActive(true);
						 }else if(StoreRecord.Body_1>=item.stability ){
							 GreenTickImage[3].gameObject.SetActive(true);
							 CautionImage[3].gameObject.SetActive(false);
						 }
					
						   // Zoom goes to slot 4.
						   if(StoreRecord.Zoom_1<item.zoom){
							 GreenTickImage[4].gameObject.SetActive(false);
							 CautionImage[4].gameObject.SetActive(true);
						 }else if(StoreRecord.Zoom_1>=item.zoom ){
							 GreenTickImage[4].gameObject.SetActive(true);
							 CautionImage[4].gameObject.SetActive(false);
						 }
						// Clip size goes to slot 5.
						if(StoreRecord.Clipsize_1<item.clipSize){
							 GreenTickImage[5].gameObject.SetActive(false);
							 CautionImage[5].gameObject.SetActive(true);
						 }else if(StoreRecord.Clipsize_1>=item.clipSize){
							 GreenTickImage[5].gameObject.SetActive(true);
							 CautionImage[5].gameObject.SetActive(false);
						 }
						// Reload goes to slot 6.
						if(StoreRecord.Reload_1<item.reLoad){
							 GreenTickImage[6].gameObject.SetActive(false);
							 CautionImage[6].gameObject.SetActive(true);
						 }else if(StoreRecord.Reload_1>=item.reLoad){
							 GreenTickImage[6].gameObject.SetActive(true);
							 CautionImage[6].gameObject.SetActive(false);
						 }
					} else if (StoreRecord.EquipedGun == 2) {
						 if(StoreRecord.Damage_2<item.Damage){
							 GreenTickImage[1].gameObject.SetActive(false);
							 CautionImage[1].gameObject.SetActive(true);
						 }else if(StoreRecord.Damage_2>=item. Damage ){
							 GreenTickImage[1].gameObject.SetActive(true);
							 CautionImage[1].gameObject.SetActive(false);
						 }
					
						 if(StoreRecord.Range_2<item.range){
							 GreenTickImage[2].gameObject.SetActive(false);
							 CautionImage[2].gameObject.SetActive(true);
						 }else if(StoreRecord.Range_2>=item.range ){
							 GreenTickImage[2].gameObject.SetActive(true);
							 CautionImage[2].gameObject.SetActive(false);
						 }
					
						  if(StoreRecord.Body_2<item.stability) {
							 GreenTickImage[3].gameObject.SetActive(false);
							 CautionImage[3].gameObject.SetActive(true);
						 }else if(StoreRecord.Body_2>=item.stability ){
							 GreenTickImage[3].gameObject.SetActive(true);
							 CautionImage[3].gameObject.SetActive(false);
						 }
					
						   if(StoreRecord.Zoom_2<item.zoom){
							 GreenTickImage[4].gameObject.SetActive(false);
							 CautionImage[4].gameObject.SetActive(true);
						 }else if(StoreRecord.Zoom_2>=item.zoom ){
							 GreenTickImage[4].gameObject.SetActive(true);
							 CautionImage[4].gameObject.SetActive(false);
						 }
						if(StoreRecord.Clipsize_2<item.clipSize){
							 GreenTickImage[5].gameObject.SetActive(false);
							 CautionImage[5].gameObject.SetActive(true);
						 }else if(StoreRecord.Clipsize_2>=item.clipSize){
							 GreenTickImage[5].gameObject.SetActive(true);
							 CautionImage[5].gameObject.SetActive(false);
						 }
						if(StoreRecord.Reload_2<item.reLoad){
							 GreenTickImage[6].gameObject.SetActive(false);
							 CautionImage[6].gameObject.SetActive(true);
						 }else if(StoreRecord.Reload_2>=item.reLoad){
							 GreenTickImage[6].gameObject.SetActive(true);
							 CautionImage[6].gameObject.SetActive(false);
						 }
					} else if (StoreRecord.EquipedGun == 3) {
						 if(StoreRecord.Damage_3<item.Damage){
							 GreenTickImage[1].gameObject.SetActive(false);
							 CautionImage[1].gameObject.SetActive(true);
						 }else if(StoreRecord.Damage_3>=item. Damage ){
							 GreenTickImage[1].gameObject.SetActive(true);
							 CautionImage[1].gameObject.SetActive(false);
						 }
					
						 if(StoreRecord.Range_3<item.range){
							 GreenTickImage[2].gameObject.SetActive(false);
							 CautionImage[2].gameObject.SetActive(true);
						 }else if(StoreRecord.Range_3>=item.range ){
							 GreenTickImage[2].gameObject.SetActive(true);
							 CautionImage[2].gameObject.SetActive(false);
						 }
					
						  if(StoreRecord.Body_3<item.stability) {
							 GreenTickImage[3].gameObject.SetActive(false);
							 CautionImage[3].gameObject.SetActive(true);
						 }else if(StoreRecord.Body_3>=item.stability ){
							 GreenTickImage[3].gameObject.SetActive(true);
							 CautionImage[3].gameObject.SetActive(false);
						 }
					
						   if(StoreRecord.Zoom_3<item.zoom){
							 GreenTickImage[4].gameObject.SetActive(false);
							 CautionImage[4].gameObject.SetActive(true);
						 }else if(StoreRecord.Zoom_3>=item.zoom ){
							 GreenTickImage[4].gameObject.SetActive(true);
							 CautionImage[4].gameObject.SetActive(false);
						 }
						if(StoreRecord.Clipsize_3<item.clipSize){
							 GreenTickImage[5].gameObject.SetActive(false);
							 CautionImage[5].gameObject.SetActive(true);
						 }else if(StoreRecord.Clipsize_3>=item.clipSize){
							 GreenTickImage[5].gameObject.SetActive(true);
							 CautionImage[5].gameObject.SetActive(false);
						 }
						if(StoreRecord.Reload_3<item.reLoad){
							 GreenTickImage[6].gameObject.SetActive(false);
							 CautionImage[6].gameObject.SetActive(true);
						 }else if(StoreRecord.Reload_3>=item.reLoad){
							 GreenTickImage[6].gameObject.SetActive(true);
							 CautionImage[6].gameObject.SetActive(false);
						 }
					} else if (StoreRecord.EquipedGun == 4) {
						  if(StoreRecord.Damage_4<item.Damage){
							 GreenTickImage[1].gameObject.SetActive(false);
							 CautionImage[1].gameObject.SetActive(true);
						 }else if(StoreRecord.Damage_4>=item. Damage ){
							 GreenTickImage[1].gameObject.SetActive(true);
							 CautionImage[1].gameObject.SetActive(false);
						 }
					
						 if(StoreRecord.Range_4<item.range){
							 GreenTickImage[2].gameObject.SetActive(false);
							 CautionImage[2].gameObject.SetActive(true);
						 }else if(StoreRecord.Range_4>=item.range ){
							 GreenTickImage[2].gameObject.SetActive(true);
							 CautionImage[2].gameObject.SetActive(false);
						 }
					
						  if(StoreRecord.Body_4<item.stability) {
							 GreenTickImage[3].gameObject.SetActive(false);
							 CautionImage[3].gameObject.SetActive(true);
						 }else if(StoreRecord.Body_4>=item.stability ){
							 GreenTickImage[3].gameObject.SetActive(true);
							 CautionImage[3].gameObject.SetActive(false);
						 }
					
						   if(StoreRecord.Zoom_4<item.zoom){
							 GreenTickImage[4].gameObject.SetActive(false);
							 CautionImage[4].gameObject.SetActive(true);
						 }else if(StoreRecord.Zoom_4>=item.zoom ){
							 GreenTickImage[4].gameObject.SetActive(true);
							 CautionImage[4].gameObject.SetActive(false);
						 }
						if(StoreRecord.Clipsize_4<item.clipSize){
							 GreenTickImage[5].gameObject.SetActive(false);
							 CautionImage[5].gameObject.SetActive(true);
						 }else if(StoreRecord.Clipsize_4>=item.clipSize){
							 GreenTickImage[5].gameObject.SetActive(true);
							 CautionImage[5].gameObject.SetActive(false);
						 }
						if(StoreRecord.Reload_4<item.reLoad){
							 GreenTickImage[6].gameObject.SetActive(false);
							 CautionImage[6].gameObject.SetActive(true);
						 }else if(StoreRecord.Reload_4>=item.reLoad){
							 GreenTickImage[6].gameObject.SetActive(true);
							 CautionImage[6].gameObject.SetActive(false);
						 }
					} else if (StoreRecord.EquipedGun == 5) {
						  if(StoreRecord.Damage_5<item.Damage){
							 GreenTickImage[1].gameObject.SetActive(false);
							 CautionImage[1].gameObject.SetActive(true);
						 }else if(StoreRecord.Damage_5>=item. Damage ){
							 GreenTickImage[1].gameObject.SetActive(true);
							 CautionImage[1].gameObject.SetActive(false);
						 }
					
						 if(StoreRecord.Range_5<item.range){
							 GreenTickImage[2].gameObject.SetActive(false);
							 CautionImage[2].gameObject.SetActive(true);
						 }else if(StoreRecord.Range_5>=item.range ){
							 GreenTickImage[2].gameObject.SetActive(true);
							 CautionImage[2].gameObject.SetActive(false);
						 }
					
						  if(StoreRecord.Body_5<item.stability) {
							 GreenTickImage[3].gameObject.SetActive(false);
							 CautionImage[3].gameObject.SetActive(true);
						 }else if(StoreRecord.Body_5>=item.stability ){
							 GreenTickImage[3].gameObject.SetActive(true);
							 CautionImage[3].gameObject.SetActive(false);
						 }
					
						   if(StoreRecord.Zoom_5<item.zoom){
							 GreenTickImage[4].gameObject.SetActive(false);
							 CautionImage[4].gameObject.SetActive(true);
						 }else if(StoreRecord.Zoom_5>=item.zoom ){
							 GreenTickImage[4].gameObject.SetActive(true);
							 CautionImage[4].gameObject.SetActive(false);
						 }
						if(StoreRecord.Clipsize_5<item.clipSize) {
							 GreenTickImage[5].gameObject.SetActive(false);
							 CautionImage[5].gameObject.SetActive(true);
						 }else if(StoreRecord.Clipsize_5>=item.clipSize){
							 GreenTickImage[5].gameObject.SetActive(true);
							 CautionImage[5].gameObject.SetActive(false);
						 }
						if(StoreRecord.Reload_5<item.reLoad){
							 GreenTickImage[6].gameObject.SetActive(false);
							 CautionImage[6].gameObject.SetActive(true);
						 }else if(StoreRecord.Reload_5>=item.reLoad){
							 GreenTickImage[6].gameObject.SetActive(true);
							 CautionImage[6].gameObject.SetActive(false);
						 }
					} else {
						// Reached when EquipedGun is outside 1 to 5. The indicators keep their
						// state from the previous entry, and only this message is logged.
						Debug.Log("Above if is not working");
					}

				}
			}
		}else if(indexNo==10) {
			// Runs only when the press finds indexNo already at 10. It disables the arrow until
			// the backward handler re-enables it.
			ForwardArrowBtn.interactable = false;
		}
		// Set even when the press did not move, for example at position 10.
		flagForForward = true;
	}

	/// <summary>
	/// Mirror of the forward handler: it steps indexNo down, refreshes the panel and records that
	/// backward was pressed.
	/// </summary>
	public void BackwardArrowBtnFunc() {
		_refsoundManager.PlayBtnSound();
		// Any backward press re-enables the forward arrow.
		ForwardArrowBtn.interactable = true;
		// The lower bound is 1. Going from 2 to 1 does not disable this button; only a further
		// press at 1 does.
		if(indexNo >= 2) {
			indexNo--;
			// Decremented in step with indexNo, like the forward handler's increment.
			GameRecord.SelectedLevel--;
			Debug.Log("Gamerecord.selected level"+GameRecord.SelectedLevel);
			Debug.Log("backward is working");
			// The number shown is indexNo itself, 1 to 10, not the level name.
			LevelNumber.text = indexNo.ToString();

			// Reloads the container and repeats the same lookup for the new indexNo. For example,
			// stepping from 3 to 2 shows the record named 12.
			levelcontainer container = levelcontainer.Load(path);
			foreach(Level item in container.Levels){
				if(item.name == indexNo+10){
					LevelDescription.text = item.description;
					LevelName.text = item.objective;
					 Reward_text.text = item.reward.ToString();

					 // Same per-gun checks as in the forward handler. For a gun outside 1 to 5,
					 // this handler leaves the indicators as they were without logging.
					 if(StoreRecord.EquipedGun==1){
						 // Damage goes to slot 1, with the same below-is-caution rule.
						 if(StoreRecord.Damage_1<item.Damage){
						 GreenTickImage[1].gameObject.SetActive(false);
						 CautionImage[1].gameObject.SetActive(true);
					 }else if(StoreRecord.Damage_1>=item. Damage ){
						 GreenTickImage[1].gameObject.SetActive(true);
						 CautionImage[1].gameObject.SetActive(false);
					 }

					 // Range goes to slot 2.
					 if(StoreRecord.Range_1<item.range){
						 GreenTickImage[2].gameObject.SetActive(false);
						 CautionImage[2].gameObject.SetActive(true);
					 }else if(StoreRecord.Range_1>=item.range ){
						 GreenTickImage[2].gameObject.SetActive(true);
						 CautionImage[2].gameObject.SetActive(false);
					 }

					  // Body_1 against stability goes to slot 3.
					  if(StoreRecord.Body_1<item.stability) {
						 GreenTickImage[3].gameObject.SetActive(false);
						 CautionImage[3].gameObject.SetActive(true);
					 }else if(StoreRecord.Body_1>=item.stability ){
						 GreenTickImage[3].gameObject.SetActive(true);
						 CautionImage[3].gameObject.SetActive(false);
					 }

					   // Zoom goes to slot 4.
					   if(StoreRecord.Zoom_1<item.zoom){
						 GreenTickImage[4].gameObject.SetActive(false);
						 CautionImage[4].gameObject.SetActive(true);
					 }else if(StoreRecord.Zoom_1>=item.zoom ){
						 GreenTickImage[4].gameObject.SetActive(true);
						 CautionImage[4].gameObject.SetActive(false);
					 }
					// Clip size goes to slot 5.
					if(StoreRecord.Clipsize_1<item.clipSize){
						 GreenTickImage[5].gameObject.SetActive(false);
						 CautionImage[5].gameObject.SetActive(true);
					 }else if(StoreRecord.Clipsize_1>=item.clipSize){
						 GreenTickImage[5].gameObject.SetActive(true);
						 CautionImage[5].gameObject.SetActive(false);
					 }
					// Reload goes to slot 6.
					if(StoreRecord.Reload_1<item.reLoad){
						 GreenTickImage[6].gameObject.SetActive(false);
						 CautionImage[6].gameObject.SetActive(true);
					 }else if(StoreRecord.Reload_1>=item.reLoad){
						 GreenTickImage[6].gameObject.SetActive(true);
						 CautionImage[6].gameObject.SetActive(false);
					 }
					 }else if(StoreRecord.EquipedGun==2) {
						 if(StoreRecord.Damage_2<item.Damage){
						 GreenTickImage[1].gameObject.SetActive(false);
						 CautionImage[1].gameObject.SetActive(true);
					 }else if(StoreRecord.Damage_2>=item. Damage ){
						 GreenTickImage[1].gameObject.SetActive(true);
						 CautionImage[1].gameObject.SetActive(false);
					 }

					 if(StoreRecord.Range_2<item.range){
						 GreenTickImage[2].gameObject.SetActive(false);
						 CautionImage[2].gameObject.SetActive(true);
					 }else if(StoreRecord.Range_2>=item.range ){
						 GreenTickImage[2].gameObject.SetActive(true);
						 CautionImage[2].gameObject.SetActive(false);
					 }

					  if(StoreRecord.Body_2<item.stability) {
						 GreenTickImage[3].gameObject.SetActive(false);
						 CautionImage[3].gameObject.SetActive(true);
					 }else if(StoreRecord.Body_2>=item.stability ){
						 GreenTickImage[3].gameObject.SetActive(true);
						 CautionImage[3].gameObject.SetActive(false);
					 }

					   if(StoreRecord.Zoom_2<item.zoom){
						 GreenTickImage[4].gameObject.SetActive(false);
						 CautionImage[4].gameObject.SetActive(true);
					 }else if(StoreRecord.Zoom_2>=item.zoom ){
						 GreenTickImage[4].gameObject.SetActive(true);
						 CautionImage[4].gameObject.SetActive(false);
					 }
					if(StoreRecord.Clipsize_2<item.clipSize){
						 GreenTickImage[5].gameObject.SetActive(false);
						 CautionImage[5].gameObject.SetActive(true);
					 }else if(StoreRecord.Clipsize_2>=item.clipSize){
						 GreenTickImage[5].gameObject.SetActive(true);
						 CautionImage[5].gameObject.SetActive(false);
					 }
					if(StoreRecord.Reload_2<item.reLoad){
						 GreenTickImage[6].gameObject.SetActive(false);
						 CautionImage[6].gameObject.SetActive(true);
					 }else if(StoreRecord.Reload_2>=item.reLoad){
						 GreenTickImage[6].gameObject.SetActive(true);
						 CautionImage[6].gameObject.SetActive(false);
					 }
					 } else if(StoreRecord.EquipedGun==3){
						  if(StoreRecord.Damage_3<item.Damage){
						 GreenTickImage[1].gameObject.SetActive(false);
						 CautionImage[1].gameObject.SetActive(true);
					 }else if(StoreRecord.Damage_3>=item. Damage ){
						 GreenTickImage[1].gameObject.SetActive(true);
						 CautionImage[1].gameObject.SetActive(false);
					 }

					 if(StoreRecord.Range_3<item.range){
						 GreenTickImage[2].gameObject.SetActive(false);
						 CautionImage[2].gameObject.SetActive(true);
					 }else if(StoreRecord.Range_3>=item.range ){
						 GreenTickImage[2].gameObject.SetActive(true);
						 CautionImage[2].gameObject.SetActive(false);
					 }

					  if(StoreRecord.Body_3<item.stability) {
						 GreenTickImage[3].gameObject.SetActive(false);
						 CautionImage[3].gameObject.SetActive(true);
					 }else if(StoreRecord.Body_3>=item.stability ){
						 GreenTickImage[3].gameObject.SetActive(true);
						 CautionImage[3].gameObject.SetActive(false);
					 }

					   if(StoreRecord.Zoom_3<item.zoom){
						 GreenTickImage[4].gameObject.SetActive(false);
						 CautionImage[4].gameObject.SetActive(true);
					 }else if(StoreRecord.Zoom_3>=item.zoom ){
						 GreenTickImage[4].gameObject.SetActive(true);
						 CautionImage[4].gameObject.SetActive(false);
					 }
					if(StoreRecord.Clipsize_3<item.clipSize){
						 GreenTickImage[5].gameObject.SetActive(false);
						 CautionImage[5].gameObject.SetActive(true);
					 }else if(StoreRecord.Clipsize_3>=item.clipSize){
						 GreenTickImage[5].gameObject.SetActive(true);
						 CautionImage[5].gameObject.SetActive(false);
					 }
					if(StoreRecord.Reload_3<item.reLoad){
						 GreenTickImage[6].gameObject.SetActive(false);
						 CautionImage[6].gameObject.SetActive(true);
					 }else if(StoreRecord.Reload_3>=item.reLoad){
						 GreenTickImage[6].gameObject.SetActive(true);
						 CautionImage[6].gameObject.SetActive(false);
					 }
					 } 
					 else if(StoreRecord.EquipedGun==4){
						  if(StoreRecord.Damage_4<item.Damage){
						 GreenTickImage[1].gameObject.SetActive(false);
						 CautionImage[1].gameObject.SetActive(true);
					 }else if(StoreRecord.Damage_4>=item. Damage ){
						 GreenTickImage[1].gameObject.SetActive(true);
						 CautionImage[1].gameObject.SetActive(false);
					 }

					 if(StoreRecord.Range_4<item.range){
						 GreenTickImage[2].gameObject.SetActive(false);
						 CautionImage[2].gameObject.SetActive(true);
					 }else if(StoreRecord.Range_4>=item.range ){
						 GreenTickImage[2].gameObject.SetActive(true);
						 CautionImage[2].gameObject.SetActive(false);
					 }

					  if(StoreRecord.Body_4<item.stability) {
						 GreenTickImage[3].gameObject.SetActive(false);
						 CautionImage[3].gameObject.SetActive(true);
					 }else if(StoreRecord.Body_4>=item.stability ){
						 GreenTickImage[3].gameObject.SetActive(true);
						 CautionImage[3].gameObject.SetActive(false);
					 }

					   if(StoreRecord.Zoom_4<item.zoom){
						 GreenTickImage[4].gameObject.SetActive(false);
						 CautionImage[4].gameObject.SetActive(true);
					 }else if(StoreRecord.Zoom_4>=item.zoom ){
						 GreenTickImage[4].gameObject.SetActive(true);
						 CautionImage[4].gameObject.SetActive(false);
					 }
					if(StoreRecord.Clipsize_4<item.clipSize){
						 GreenTickImage[5].gameObject.SetActive(false);
						 CautionImage[5].gameObject.SetActive(true);
					 }else if(StoreRecord.Clipsize_4>=item.clipSize){
						 GreenTickImage[5].gameObject.SetActive(true);
						 CautionImage[5].gameObject.SetActive(false);
					 }
					if(StoreRecord.Reload_4<item.reLoad){
						 GreenTickImage[6].gameObject.SetActive(false);
						 CautionImage[6].gameObject.SetActive(true);
					 }else if(StoreRecord.Reload_4>=item.reLoad){
						 GreenTickImage[6].gameObject.SetActive(true);
						 CautionImage[6].gameObject.SetActive(false);
					 }
					 } else if(StoreRecord.EquipedGun==5){
						  if(StoreRecord.Damage_5<item.Damage){
						 GreenTickImage[1].gameObject.SetActive(false);
						 CautionImage[1].gameObject.SetActive(true);
					 }else if(StoreRecord.Damage_5>=item. Damage ){
						 GreenTickImage[1].gameObject.SetActive(true);
						 CautionImage[1].gameObject.SetActive(false);
					 }

					 if(StoreRecord.Range_5<item.range){
						 GreenTickImage[2].gameObject.SetActive(false);
						 CautionImage[2].gameObject.SetActive(true);
					 }else if(StoreRecord.Range_5>=item.range ){
						 GreenTickImage[2].gameObject.SetActive(true);
						 CautionImage[2].gameObject.SetActive(false);
					 }

					  if(StoreRecord.Body_5<item.stability) {
						 GreenTickImage[3].gameObject.SetActive(false);
						 CautionImage[3].gameObject.SetActive(true);
					 }else if(StoreRecord.Body_5>=item.stability ){
						 GreenTickImage[3].gameObject.SetActive(true);
						 CautionImage[3].gameObject.SetActive(false);
					 }

					   if(StoreRecord.Zoom_5<item.zoom){
						 GreenTickImage[4].gameObject.SetActive(false);
						 CautionImage[4].gameObject.SetActive(true);
					 }else if(StoreRecord.Zoom_5>=item.zoom ){
						 GreenTickImage[4].gameObject.SetActive(true);
						 CautionImage[4].gameObject.SetActive(false);
					 }
					if(StoreRecord.Clipsize_5<item.clipSize) {
						 GreenTickImage[5].gameObject.SetActive(false);
						 CautionImage[5].gameObject.SetActive(true);
					 }else if(StoreRecord.Clipsize_5>=item.clipSize){
						 GreenTickImage[5].gameObject.SetActive(true);
						 CautionImage[5].gameObject.SetActive(false);
					 }
					if(StoreRecord.Reload_5<item.reLoad){
						 GreenTickImage[6].gameObject.SetActive(false);
						 CautionImage[6].gameObject.SetActive(true);
					 }else if(StoreRecord.Reload_5>=item.reLoad){
						 GreenTickImage[6].gameObject.SetActive(true);
						 CautionImage[6].gameObject.SetActive(false);
					 }
					 }

				}
			}
		} else if (indexNo==1) {
			// Runs only when the press finds indexNo already at 1.
			BackArrowBtn.interactable = false;
		}
		// Set even when the press did not move, for example at position 1.
		flagForBackward = true;
	}

	/// <summary>
	/// Receives the matched level's description.
	/// </summary>
	public Text LevelDescription;
	/// <summary>
	/// Shows indexNo (1 to 10); written by Awake and both arrow handlers.
	/// </summary>
	public Text LevelNumber;
	/// <summary>
	/// Receives the matched level's objective, not its name.
	/// </summary>
	public Text LevelName;
	/// <summary>
	/// Disabled at the upper bound by the forward handler and re-enabled by the backward handler.
	/// </summary>
	public Button ForwardArrowBtn;
	/// <summary>
	/// Disabled at the lower bound by the backward handler and re-enabled by the forward handler.
	/// </summary>
	public Button BackArrowBtn;
	/// <summary>
	/// Toggled every frame by Update from GameRecord.SelectedLevel and OpenedLevel.
	/// </summary>
	public Image CompletedImage;
	public Button StartMissionBtn;


	/// <summary>
	/// Decides whether the current entry may be played. If it may, it sets GameRecord.SelectedLevel
	/// to the level name and loads the shooting scene; if not, it shows the locked pop-up.
	/// </summary>
	public void StartMissionBtnFunc() {
		_refsoundManager.PlayBtnSound();
		// Entry 1 (level 11) is always playable, whatever GameRecord.OpenedLevel holds.
		if(indexNo == 1) {
			// Replaces the relative value kept by the arrow handlers with the absolute level name,
			// 11 here.
			GameRecord.SelectedLevel = indexNo + 10;
			// The logged level is indexNo % 10. For example, 3 prints 3 and 10 prints 0.
			Debug.Log ("Level "+indexNo % 10+" of mission "+GameRecord.SelectedMission+ " is loaded");
			// Before the scene change, the sound manager's Musicbtnoff, citymusicoffandon and
			// reloadstart are called in this order, and then the scene is loaded by its name.
			_refsoundManager.Musicbtnoff();
			_refsoundManager.citymusicoffandon();
			_refsoundManager.reloadstart();
			// Application.LoadLevel loads the named scene, which ends this panel's scene.
			Application.LoadLevel("city shooting final");
		}
		else if(indexNo + 10 <= GameRecord.OpenedLevel && flagForForward) {
			// Stores the absolute level name before loading the scene.
			GameRecord.SelectedLevel = indexNo + 10;
			Debug.Log ("Level "+indexNo % 10+" of mission "+GameRecord.SelectedMission+ " is loaded");
			_refsoundManager.Musicbtnoff();
			_refsoundManager.citymusicoffandon();
			_refsoundManager.reloadstart();
			Application.LoadLevel("city shooting final");
		}

		else if(indexNo + 10 <= GameRecord.OpenedLevel && flagForBackward) {
			GameRecord.SelectedLevel= indexNo + 10;
			// When OpenedLevel equals WeaponUnLockLevel, the next unlock point moves 6 levels on
			// and one more weapon is counted. For example, 14 becomes 20 and UnlockedWeapon goes
			// up by one.
			if(GameRecord.OpenedLevel ==StoreRecord.WeaponUnLockLevel) {
				Debug.Log("weapon Unlocked");
				StoreRecord.WeaponUnLockLevel+=6;
				StoreRecord.UnlockedWeapon++;
			}
			Debug.Log ("Level "+indexNo % 10+" of mission "+GameRecord.SelectedMission+ " is loaded");
			_refsoundManager.Musicbtnoff();
			_refsoundManager.citymusicoffandon();
			_refsoundManager.reloadstart();
			Application.LoadLevel("city shooting final");
		} else if(indexNo + 10 > GameRecord.OpenedLevel) {
			Debug.Log ("Level"+indexNo % 10+" is locked");
			levelLockedPopUp.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Called by the pop-up's OK button to hide it again. It plays no button sound, unlike the
	/// other handlers.
	/// </summary>
	public void OkButtonLevelLockedPopUp() {
		levelLockedPopUp.gameObject.SetActive(false);
	}
}
