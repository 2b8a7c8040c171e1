/*
 * Fills the pop-up's heading with the objective and its description text from the "Items" entry
 * whose name equals GameRecord.SelectedLevel.
 */
using UnityEngine;
using UnityEngine.UI;
public class PopUpCanvas : MonoBehaviour {
	public const string path = "Items";
	public Text LevelDetails;
	public Text LevelDescription;
	public Text Mainheading;
	// Use this for initialization
	void Start () {
		levelcontainer levels = levelcontainer.Load(path);
		foreach(Level level in levels.Levels){
			if(GameRecord.SelectedLevel == level.name){
				Mainheading.text =(level.objective);
				LevelDescription.text =(level.description);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
