/*
 * When the scene starts, spawns the MainMenu prefab from Resources, puts it under the object named
 * Canvas, and resets its local position and scale there, since reparenting keeps world values.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
	public LevelManager ()
    {	
	}
	
	public void Start()
	{
		GameObject mainMenu = Instantiate (Resources.Load ("MainMenu"), new Vector3 (0, 0, 0), Quaternion.Euler(0f,0f,0f)) as GameObject;
		mainMenu.transform.parent = GameObject.Find ("Canvas").transform;
		mainMenu.GetComponent<RectTransform> ().localPosition = new Vector3(1,1,1);
		mainMenu.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
	}

}
