/*
 * Pause pop-up that shows the current level's description and offers resume, quit and retry. Start
 * caches the tagged SoundManager and fills the text before hiding the object, so the object must
 * start active in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class PauseMenuPopUp : MonoBehaviour {
	public const string path = "Items";
	public Text LevelName_text;
	private SoundManager _refernecetosoundmanager;
	// Use this for initialization
	void Start () {
		_refernecetosoundmanager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager> ();
		levelcontainer levels = levelcontainer.Load(path);
		foreach(Level level in levels.Levels){
			// When no entry matches, the text keeps its previous value; when several match, the
			// last one wins.
			if(GameRecord.SelectedLevel == level.name){
				LevelName_text.text = level.description;
			}
		}
		gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ResumeButtonPauseMenuPopUp()
	{
		gameObject.SetActive (false);
	}
	public void QuitButtonPauseMenuPopUp()
	{
		_refernecetosoundmanager.Musicbtnoff ();
		Application.LoadLevel ("MainMenu");
	}
	public void RetryButtonPauseMenuPopUp()
	{ 
		Application.LoadLevel (Application.loadedLevel);
	}
}
