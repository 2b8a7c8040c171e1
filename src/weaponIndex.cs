/*
 * Holds an index set in the Inspector and fetches the object tagged SoundManager in Start, so lala
 * can play the button sound.
 */
using UnityEngine;

public class weaponIndex : MonoBehaviour {
private SoundManager _refsoundManager; 
	public int index; 
	// Use this for initialization
void Start()
{
	_refsoundManager =GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>(); 
}
	void lala()
	{
		_refsoundManager.PlayBtnSound(); 
	}
}
