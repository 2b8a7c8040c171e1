/*
 * Acts as the store's entry panel. On Start it plays the click sound, opens the Guns panel and
 * destroys itself. Its other handlers either spawn another named panel under the Canvas and
 * destroy this one, or, for the two arrow buttons, only play the click sound.
 */
using UnityEngine;

public class StoreMenu : MonoBehaviour {
	/// <summary>
	/// Set at the top of Start before its first use there, and every handler relies on it.
	/// </summary>
	private SoundManager _refsoundManager;

	// Use this for initialization
	void Start () {
		_refsoundManager= GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager> ();
		// The click sound plays on arrival because the panel opens Guns straight away instead of
		// waiting for input.
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		menu=MonoBehaviour.Instantiate(Resources.Load("Guns"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		// As in the other panels, local position and scale are reset after parenting, because
		// assigning transform.parent keeps the world transform.
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		// Removing itself right after spawning Guns leaves the Guns panel as the visible one.
		// Unity's Destroy takes effect at the end of the frame.
		Destroy (gameObject);
	}
	
	public void BackButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		// Returns to the main menu panel.
		menu=MonoBehaviour.Instantiate(Resources.Load("MainMenu"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
	public void Gunbutton(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		menu=MonoBehaviour.Instantiate(Resources.Load("Guns"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
	public void ArmorButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		menu=MonoBehaviour.Instantiate(Resources.Load("Armor"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
	public void healthButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject menu;
		menu=MonoBehaviour.Instantiate(Resources.Load("health"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		menu.transform.parent = GameObject.Find("Canvas").transform;
		menu.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
	/// <summary>
	/// Both arrow handlers give audio feedback only and change no state.
	/// </summary>
	public void ForwardArrowButton(){
		_refsoundManager.PlayBtnSound ();
	}
	public void BackardArrowButton(){
		_refsoundManager.PlayBtnSound ();
	}
}
