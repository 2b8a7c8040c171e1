using UnityEngine;

public class LevelManager : MonoBehaviour
{
	public LevelManager ()
    {	
	}
	
	public void Start()
	{
		GameObject canvas = Instantiate (Resources.Load ("MainMenu"), new Vector3 (0, 0, 0), Quaternion.Euler(0f,0f,0f)) as GameObject;
		canvas.transform.parent = GameObject.Find ("Canvas").transform;
		canvas.GetComponent<RectTransform> ().localPosition = new Vector3(1,1,1);
		canvas.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
	}

}
