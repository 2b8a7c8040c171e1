/*
 * Shows upgrade sliders for a weapon and raises them by 0.1 per stat button. There is no cost,
 * coin check or saved state. Buying only plays the click sound, and Back returns to the weapon
 * panel loaded from Resources.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeBazukaMenu : MonoBehaviour {
	private SoundManager _refsoundManager;

	public Slider[] MainSlider;
	public Slider[] BackSlider;
	public void Start()
	{
		_refsoundManager=GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
		for (int i = 0; i < BackSlider.Length; i++) 
		{
			// Only the back sliders get a start value; the main sliders keep whatever the prefab
			// sets.
			BackSlider [i].value = 0.2f;
		}
	}
	public void valuechangeCheck()
	{

	}
	// Update is called once per frame
	void Update () {

	}
	public void DamageButton()
	{
		_refsoundManager.PlayBtnSound ();
		// Main and back rise by the same 0.1, so their gap stays the same, and Slider clamps each
		// to its own range. For example, back goes 0.2, 0.3, 0.4 over two presses.
		MainSlider [0].value = MainSlider [0].value + 0.1f;
		BackSlider [0].value = BackSlider [0].value + 0.1f;
	}
	public void RangeButton()
	{
		_refsoundManager.PlayBtnSound ();
		MainSlider [1].value = MainSlider [1].value + 0.1f;
		BackSlider [1].value = BackSlider [1].value + 0.1f;
	}
	public void ReloadButton()
	{
		_refsoundManager.PlayBtnSound ();
		MainSlider [2].value = MainSlider [2].value + 0.1f;
		BackSlider [2].value = BackSlider [2].value + 0.1f;
	}
	public void ClipSizeButton()
	{
		_refsoundManager.PlayBtnSound ();
		// Clip size uses index 4, so both arrays need at least five sliders.
		MainSlider [4].value = MainSlider [4].value + 0.1f;
		BackSlider [4].value = BackSlider [4].value + 0.1f;
	}
	public void BodyButton()
	{
		_refsoundManager.PlayBtnSound ();
		MainSlider [3].value = MainSlider [3].value + 0.1f;
		BackSlider [3].value = BackSlider [3].value + 0.1f;
	}
	public void BuyButtonFunc()
	{
		_refsoundManager.PlayBtnSound ();
	}
	public void BackButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject back;
		back=MonoBehaviour.Instantiate(Resources.Load("BazukaMenu"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		back.transform.parent = GameObject.Find("Canvas").transform;
		back.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		back.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
}
