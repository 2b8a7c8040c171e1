/*
 * Runs the medipack shop screen. Each buy button checks the GameRecord coin balance against a
 * StoreRecord cost. On success it adds 1, 2, 3 or 4 medipacks and subtracts that cost. When coins
 * fall short the BlurBg image is shown until OkButton hides it again. BackButton swaps this screen
 * for the store screen by loading the prefab, parenting it under Canvas and destroying itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthMenu : MonoBehaviour {
	
	
	SoundManager _refsoundManager;
	
	
	public Image BlurBg;
	
	void Awake()
	{
		// BlurBg must be assigned in the inspector. Awake runs when the screen is created, before
		// Start, so the image starts hidden.
		BlurBg.gameObject.SetActive(false);


	}
	// Use this for initialization
	void Start () {
		_refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	
	public void BuyButton1()
	{
		_refsoundManager.PlayBtnSound();

		// An exact balance is enough: with 300 coins and a cost of 300 the purchase goes through
		// and leaves 0.
		if(GameRecord.CollectedCoins >=StoreRecord.Medipack1Cost)
		{
			StoreRecord.CollectedMedipacks++;
			GameRecord.CollectedCoins -=StoreRecord.Medipack1Cost;
			
		}
		
		else 
		{
			BlurBg.gameObject.SetActive(true);
			Debug.Log("you have Insufficient Coins");
		}
		
		
		
	}
	
	
	public void BuyButton2()
	{
		_refsoundManager.PlayBtnSound();
		
		if(GameRecord.CollectedCoins >=StoreRecord.Medipack2Cost)
		{
			StoreRecord.CollectedMedipacks +=2;
			GameRecord.CollectedCoins -=StoreRecord.Medipack2Cost;
			
		}
		
		else 
		{
			BlurBg.gameObject.SetActive(true);
			Debug.Log("you have Insufficient Coins");
		}
	}
	
	
	public void BuyButton3()
	{
		_refsoundManager.PlayBtnSound();
		
		if(GameRecord.CollectedCoins >=StoreRecord.Medipack3Cost)
		{
			StoreRecord.CollectedMedipacks +=3;
			GameRecord.CollectedCoins -=StoreRecord.Medipack3Cost;
			
		}
		
		else 
		{
			BlurBg.gameObject.SetActive(true);
			Debug.Log("you have Insufficient Coins");
		}
	}
	
	
	public void BuyButton4()
	{
		_refsoundManager.PlayBtnSound();
		
		if(GameRecord.CollectedCoins >=StoreRecord.Medipack4Cost)
		{
			StoreRecord.CollectedMedipacks +=4;
			GameRecord.CollectedCoins -=StoreRecord.Medipack4Cost;
			
		}
		
		else 
		{
			BlurBg.gameObject.SetActive(true);
			Debug.Log("you have Insufficient Coins");
		}
	}
	
	
	
	public void BackButton()
	{
		_refsoundManager.PlayBtnSound();
		GameObject w = Instantiate(Resources.Load("StoreMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;

		w.transform.parent = GameObject.Find("Canvas").transform;
		w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
		w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

		Destroy(gameObject);
		
	}



	
	public void OkButton()
	{
		BlurBg.gameObject.SetActive(false);
		
		
	}
	
	
	
	
}
