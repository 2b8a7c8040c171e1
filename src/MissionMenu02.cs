/*
 * Switches the mission screen between three level groups, each with its own level manager object
 * and locked pop-up. Start shows only the first group. MissionBtnFnc then compares
 * GameRecord.OpenedLevel with the group's threshold. It either shows that group and writes
 * GameRecord.SelectedMission and SelectedLevel, or shows the locked pop-up. The SoundManager is
 * found by tag in Start, so button calls need Start to have run.
 */
using UnityEngine;

public class MissionMenu02 : MonoBehaviour {
	public GameObject YellowLevelManager;
	public GameObject OrangeLevelManager;
	public GameObject RedLevelManager;
	public GameObject OrangePopUp;
	public GameObject RedPopUp;
	private SoundManager _refsoundManager;
	// Use this for initialization
	void Start () {
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager> ();
		YellowLevelManager.gameObject.SetActive (true);
		OrangeLevelManager.gameObject.SetActive (false);
		RedLevelManager.gameObject.SetActive (false);
		OrangePopUp.gameObject.SetActive (false);
		RedPopUp.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// index 1 is always open and selects level 1. Index 2 needs OpenedLevel of at least 10 and
	/// selects 11, and index 3 needs at least 20 and selects 21. With OpenedLevel 15, index 2 opens
	/// level 11 while index 3 shows RedPopUp. Any other index only plays the click sound.
	/// </summary>
	public void MissionBtnFnc(int index)
	{ 
		_refsoundManager.PlayBtnSound ();
		if (index == 1) 
		{

			GameRecord.SelectedMission=index;
			Debug.Log("Mission Selected :"+GameRecord.SelectedMission);
			Debug.Log("OpenedLevel :"+GameRecord.OpenedLevel);
			Debug.Log("LevelsPermission):" +10);
			YellowLevelManager.gameObject.SetActive (true);
			GameRecord.SelectedLevel=1;					
			OrangeLevelManager.gameObject.SetActive (false);
			RedLevelManager.gameObject.SetActive (false);
			OrangePopUp.gameObject.SetActive (false);
			RedPopUp.gameObject.SetActive (false);
		}
		else if (index == 2) 
		{
			if(index<=3 && GameRecord.OpenedLevel>=10)
			{
				GameRecord.SelectedMission=index;
				Debug.Log("Mission Selected :"+GameRecord.SelectedMission);
				Debug.Log("OpenedLevel :"+GameRecord.OpenedLevel);
				Debug.Log("LevelsPermission):" +10);
				YellowLevelManager.gameObject.SetActive (false);
				OrangeLevelManager.gameObject.SetActive (true);
				GameRecord.SelectedLevel=11;
				RedLevelManager.gameObject.SetActive (false);
				RedPopUp.gameObject.SetActive (false);
			}
			else
			{
				OrangePopUp.gameObject.SetActive (true);
				RedPopUp.gameObject.SetActive (false);
			}
		}
		else if (index == 3) 
		{
			if(index<=3 && GameRecord.OpenedLevel>=20)
			{
				GameRecord.SelectedMission=index;
				Debug.Log("Mission Selected :"+GameRecord.SelectedMission);
				YellowLevelManager.gameObject.SetActive (false);
				OrangeLevelManager.gameObject.SetActive (false);
				RedLevelManager.gameObject.SetActive (true);
				GameRecord.SelectedLevel=21;
			}
			else
			{
				OrangePopUp.gameObject.SetActive (false);
				RedPopUp.gameObject.SetActive (true);
			}
		}
		
	}
}
