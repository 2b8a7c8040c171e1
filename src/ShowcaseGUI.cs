/*
 * Keeps one scene-switching overlay alive across loads and destroys later copies. It draws buttons
 * that step through 8 scenes, wrapping from the first to the last and back. After each load it
 * re-enables every child of "Floor_Tile".
 */
using UnityEngine;


public class ShowcaseGUI : MonoBehaviour {
	static ShowcaseGUI instance;
	int levels = 8;

	void Start(){
		
		if (instance){
			Destroy(gameObject);
			return;
		}
		
		instance = this;
		DontDestroyOnLoad(gameObject);
		// Called by hand so the first scene gets the same setup that later loads receive.
		OnLevelWasLoaded(0);
	}
	
	
	void OnLevelWasLoaded(int level){
		
		GameObject platform = GameObject.Find("Floor_Tile");
		
		if (platform){
			
			foreach(Transform child in platform.transform)
				child.gameObject.SetActive(true);
		}
	}
	
	
	void OnGUI(){
		
		int sx = Screen.width;
		int bw = 30;
		int bh = 40;
		
		//previous scene
		Rect pos1 = new Rect(sx - bw * 2 - 70, 10, bw, bh);
		if (Application.loadedLevel > 0 && GUI.Button(pos1, "<")){
			
			Application.LoadLevel(Application.loadedLevel - 1);
		}
		//loadedLevel == 0
		else if (GUI.Button(new Rect(pos1), "<")){
			
			Application.LoadLevel(levels-1);
		}
		
		//current level
		Rect pos2 = new Rect(sx - bw - 70, 10, bw + 30, bh);
		// Shows a 1-based number, so scene index 2 reads "3 / 8".
		GUI.Box(pos2, "Scene:\n" + (Application.loadedLevel+1) + " / " + levels);
		
		
		//next scene
		Rect pos3 = new Rect(sx - bw - 10, 10, bw, bh);
		if (Application.loadedLevel < levels - 1 && GUI.Button(new Rect(pos3), ">")){
			
			Application.LoadLevel(Application.loadedLevel + 1);
		}
		//last one reached
		else if (GUI.Button(new Rect(pos3), ">")){
			
			Application.LoadLevel(0);
		}
	}
}
