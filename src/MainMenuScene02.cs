/*
 * On start, spawns the GamePlay prefab from Resources under the Canvas and resets its local
 * placement. ResetGame deletes every PlayerPrefs key, so all StoreRecord values fall back to their
 * defaults.
 */
using UnityEngine;

public class MainMenuScene02 : MonoBehaviour {



	public MainMenuScene02 ()
    {
	}
	private void Start()
	{
		GameObject gamePlay = Instantiate (Resources.Load ("GamePlay"), new Vector3 (0, 0, 0), Quaternion.Euler(0f,0f,0f)) as GameObject;
		gamePlay.transform.parent = GameObject.Find ("Canvas").transform;
		gamePlay.GetComponent<RectTransform> ().localPosition = new Vector3(1,1,1);
		gamePlay.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
	}
	public void ResetGame()
	{
		PlayerPrefs.DeleteAll ();
	}
}
