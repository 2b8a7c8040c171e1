/*
 * Handles a level-select button. Start finds the scene's LevelSelection and, by tag, the
 * SoundManager. A click plays the button sound, then passes this button's indexNo to
 * LevelSelection.ButtonFunction when a LevelSelection was found.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonIndex : MonoBehaviour
{

	
	private SoundManager _refsoundManager;

	public int indexNo;
	LevelSelection _refLevelSelection;
	// Use this for initialization
	void Start () 
	{
		_refLevelSelection = FindObjectOfType<LevelSelection> ();
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundManager>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	public void ButtonClick()
	{
		_refsoundManager.PlayBtnSound();
		if (_refLevelSelection != null) {
			_refLevelSelection.ButtonFunction (indexNo);
		}
	}
}
