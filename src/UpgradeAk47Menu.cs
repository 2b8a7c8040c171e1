/*
 * Lets the player queue upgrades for a weapon and pay for them. Each stat button raises its main
 * slider by 10, keeps the matching back slider 10 ahead, and adds 100 to a running cost shown in
 * BuyitNow. The buy handler deducts that cost from GameRecord's coins and clears it. The slider
 * arrays are matched by index, and the handlers reach index 5, so both need at least six entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeAk47Menu : MonoBehaviour {
	private SoundManager _refsoundManager;

	public Button Buybtn;
	public Slider[] MainSlider;
	public Slider[] BackSlider;
	public Text BuyitNow;
	/// <summary>
	/// Pending cost of the queued upgrades, in coins. It starts at 0 and grows by 100 per press.
	/// </summary>
	int sum;
	public void Start()
	{
		_refsoundManager=GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
		// Loops over BackSlider's length but also indexes MainSlider, so MainSlider must be at
		// least as long.
		for (int i = 0; i < BackSlider.Length; i++) 
		{
			MainSlider [i].value = 10;
			BackSlider [i].value = MainSlider [i].value + 10;
			// Hides the buy button until an upgrade is queued.
			Buybtn.gameObject.SetActive (false);
		}
	}
	public void valuechangeCheck()
	{

	}
	// Update is called once per frame
	void Update () {
		// Refreshes the cost label every frame, so it always matches sum.
		BuyitNow.text = sum.ToString ();
	}
	public void DamageButton()
	{
		Buybtn.gameObject.SetActive (false);
		_refsoundManager.PlayBtnSound ();
		// From the start values, two presses give main 30, back 40 and sum 200. Slider clamps
		// value to its own range, while sum still rises by 100 on every press.
		MainSlider [0].value = MainSlider [0].value + 10;
		BackSlider [0].value = MainSlider [0].value + 10;
		sum = sum + 100;
		BuyitNow.text = sum.ToString ();
		Buybtn.gameObject.SetActive (true);
	}
	public void RangeButton()
	{
		Buybtn.gameObject.SetActive (false);
		_refsoundManager.PlayBtnSound ();
		MainSlider [1].value = MainSlider [1].value + 10;
		BackSlider [1].value = MainSlider [1].value + 10;
		sum = sum + 100;
		BuyitNow.text = sum.ToString ();
		Buybtn.gameObject.SetActive (true);
	}
	public void ReloadButton()
	{
		Buybtn.gameObject.SetActive (false);
		_refsoundManager.PlayBtnSound ();
		MainSlider [2].value = MainSlider [2].value + 10;
		BackSlider [2].value = MainSlider [2].value + 10;
		sum = sum + 100;
		BuyitNow.text = sum.ToString ();
		Buybtn.gameObject.SetActive (true);
	}
	public void ClipSizeButton()
	{
		Buybtn.gameObject.SetActive (false);
		_refsoundManager.PlayBtnSound ();
		// Clip size uses index 4 and body uses index 3, so button order and slider order differ.
		MainSlider [4].value = MainSlider [4].value + 10;
		BackSlider [4].value = MainSlider [4].value + 10;
		sum = sum + 100;
		BuyitNow.text = sum.ToString ();
		Buybtn.gameObject.SetActive (true);
	}
	public void BodyButton()
	{
		Buybtn.gameObject.SetActive (false);
		_refsoundManager.PlayBtnSound ();
		MainSlider [3].value = MainSlider [3].value + 10;
		BackSlider [3].value = MainSlider [3].value + 10;
		sum = sum + 100;
		BuyitNow.text = sum.ToString ();
		Buybtn.gameObject.SetActive (true);
	}
	public void ZoomButton()
	{
		Buybtn.gameObject.SetActive (false);
		_refsoundManager.PlayBtnSound ();
		MainSlider [5].value = MainSlider [5].value + 10;
		BackSlider [5].value = MainSlider [5].value + 10;
		sum = sum + 100;
		BuyitNow.text = sum.ToString ();
		Buybtn.gameObject.SetActive (true);
	}
	public void BuyButtonFunc()
	{
		_refsoundManager.PlayBtnSound ();
		// Only the first two back sliders are realigned to their main sliders here.
		BackSlider [0].value = MainSlider [0].value + 10;
		BackSlider [1].value = MainSlider [1].value + 10;
		// Coins are deducted only when they cover the whole cost; for example, 500 coins with sum
		// 300 leave 200. With fewer coins nothing is deducted, and sum is still reset to 0 below.
		if (GameRecord.CollectedCoins >= sum)
			GameRecord.CollectedCoins = GameRecord.CollectedCoins - sum;
		sum = 0;
		BuyitNow.text = sum.ToString ();
	}
	public void BackButton()
	{
		_refsoundManager.PlayBtnSound ();
		GameObject back;
		back=MonoBehaviour.Instantiate(Resources.Load("Ak47Menu"),new Vector3(0,0,0),Quaternion.Euler (0,0,0)) as GameObject;
		back.transform.parent = GameObject.Find("Canvas").transform;
		back.GetComponent<RectTransform>().localPosition=new Vector3(1f,1f,1f);
		back.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		Destroy (gameObject);
	}
}
