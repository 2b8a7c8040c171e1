/*
 * Caches the first camera's Animator at start; setbool then sets that Animator's "dietrue"
 * parameter to true.
 */
using UnityEngine;

public class Dieanimation : MonoBehaviour {
	private Animator _anim;
	// Use this for initialization
	void Start () {
		_anim = Object.FindObjectOfType<Camera> ().GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void setbool()
	{
		Debug.Log ("setbool here");
		_anim.SetBool ("dietrue",true);
	}
}
