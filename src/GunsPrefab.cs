/*
 * Runs a weapon-selection screen in a menu where each screen is a prefab. Each handler plays the
 * shared click sound through the SoundManager cached in Start. Most handlers then replace this
 * screen with another one: they load a named prefab from Resources, parent it under the object
 * named Canvas, and destroy this one. A scene object tagged SoundManager must exist before any
 * button is pressed.
 */
using UnityEngine;

public class GunsPrefab : MonoBehaviour {
	
	SoundManager _refsoundManager;




	// Use this for initialization
	void Start () {

		// This is looked up once by tag, and FindGameObjectWithTag returns null when no object has
		// the tag, so the scene needs one before this screen starts.
		_refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();




	}



	public void BackButton()
    {
        _refsoundManager.PlayBtnSound();

        // Resources.Load returns null for a name not found under a Resources folder, and
        // Instantiate then throws, so the name must match exactly. The as-cast gives null if the
        // asset is not a GameObject.
        GameObject w = Instantiate(Resources.Load("StoreMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;

        // Assigning parent keeps the world position, which is why local position and scale are set
        // explicitly right after.
        w.transform.parent = GameObject.Find("Canvas").transform;
        w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

        // Destroy removes this screen after the current frame, once the replacement already
        // exists.
        Destroy(gameObject);
    }



    public void ForwardArrowButton()
    {

        _refsoundManager.PlayBtnSound();

    }

    public void BackardArrowButton()
    {
        _refsoundManager.PlayBtnSound();

    }




	public void PistolButton()
	{
		_refsoundManager.PlayBtnSound();
		
		// This is the same swap as BackButton with a different prefab name, and the weapon
		// handlers below repeat it.
		GameObject w = Instantiate(Resources.Load("9mmMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
		
		w.transform.parent = GameObject.Find("Canvas").transform;
		w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
		w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		
		Destroy(gameObject);

	}

	
	public void SniperButton()
	{
		_refsoundManager.PlayBtnSound();
		
		GameObject w = Instantiate(Resources.Load("SniperMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
		
		w.transform.parent = GameObject.Find("Canvas").transform;
		w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
		w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		
		Destroy(gameObject);


		
	}

	
	public void MiniGunButton()
	{
		_refsoundManager.PlayBtnSound();
		
		GameObject w = Instantiate(Resources.Load("MiniGunMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
		
		w.transform.parent = GameObject.Find("Canvas").transform;
		w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
		w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		
		Destroy(gameObject);

	}

	
	public void Ak47Button()
	{
		_refsoundManager.PlayBtnSound();
		
		GameObject w = Instantiate(Resources.Load("Ak47Menu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
		
		w.transform.parent = GameObject.Find("Canvas").transform;
		w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
		w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		
		Destroy(gameObject);


	}

	
	public void BazukaButton()
	{
		_refsoundManager.PlayBtnSound();
		
		GameObject w = Instantiate(Resources.Load("BazukaMenu"), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
		
		w.transform.parent = GameObject.Find("Canvas").transform;
		w.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
		w.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		
		Destroy(gameObject);



	}







}
