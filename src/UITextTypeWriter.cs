/*
 * Reveals a Text component's starting text one character every timeDelayPerChar seconds. The
 * start-mission button stays disabled until the last character appears.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UITextTypeWriter : MonoBehaviour
{

	Text txt;
	string story;


    public Button startMissionButtonPopUpMenu;

	public float timeDelayPerChar = 0.125f;
	void Awake()
	{
		txt = GetComponent<Text>();
		story = txt.text; //Copies your string into story
		txt.text = string.Empty;
        StartCoroutine("PlayText");
        startMissionButtonPopUpMenu.interactable = false;
    }
	IEnumerator PlayText()
	{
		foreach(char c in story) //sets text char by char from story.
		{
			txt.text += c;
			// At the default 0.125 seconds, a 40-character story takes 5 seconds.
			yield return new WaitForSeconds(timeDelayPerChar);
		}

        startMissionButtonPopUpMenu.interactable = true;
    }
}
