/*
 * Button handlers for the in-game pause and result panels. Each one plays a click sound through
 * the SoundManager found in Awake, if there is one. It then changes static GameRecord flags and
 * either resumes the stopped scene objects or loads a scene. ResetStaticFlags runs before every
 * scene load, and OnEnable chooses a result sound from those same flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CommanButtons : MonoBehaviour {

	public const string path = "Items";

	/// <summary>
	/// Found once in Awake. Every use checks it for null, so the buttons still work in a scene
	/// without a SoundManager.
	/// </summary>
	SoundManager _referencetosoundmanager;

    GameObject[] _aud = new GameObject[16];

	void Awake () 
	{
		_referencetosoundmanager = FindObjectOfType<SoundManager>();
        
	}

    /// <summary>
    /// Runs each time this object is activated. levelFailed is checked first, so if both flags are
    /// set only the game-over sound plays.
    /// </summary>
    void OnEnable ()
	{
		if(GameRecord.levelFailed)
		{
            Debug.Log ("Level Failed");
			if(_referencetosoundmanager!=null)
			{
                _referencetosoundmanager.GameOver();
			}
		}
        else if(GameRecord.levelCompleted)
        {
            Debug.Log ("Level Completed");
            if(_referencetosoundmanager!=null)
            {
				_referencetosoundmanager.GameCompleted();
			}
			
        }
	}

	
	void Update () {
	}


	public void Btn_Resume()
	{
		if(_referencetosoundmanager!=null)
			_referencetosoundmanager.PlayBtnSound();


		GameRecord.isPause = false;

        // The loop starts at 1, so the objects looked up are innocent1 through innocent15. Both
        // their Animation and their SWS.splineMove are restarted.
        for(int i=1;i<16;i++)
        {
            _aud[i] = GameObject.Find("innocent"+i);
            _aud[i].GetComponent<Animation>().Play();
            _aud[i].GetComponent<SWS.splineMove>().Resume();
        }

        
        GameObject _enemy = GameObject.FindGameObjectWithTag("Enemy");

        _enemy.GetComponent<SWS.splineMove>().Resume();
        _enemy.GetComponent<Animation>().Play();

        // Deactivates this component's own object after the enemy and the innocents are resumed.
        gameObject.SetActive(false);

		GameObject[] Cars = GameObject.FindGameObjectsWithTag("Cars");

		for(int i=0;i<Cars.Length;i++)
		{
			Cars[i].gameObject.GetComponent<SWS.splineMove>().Resume();

		}


	}


    public void Btn_Replay()
    {

        if(_referencetosoundmanager!=null)
            _referencetosoundmanager.PlayBtnSound();


        ResetStaticFlags();

        GameRecord.isMissionSuccessfull = false;
        Application.LoadLevel(Application.loadedLevel);

    }


    public void Btn_Quit()
    {
		if(_referencetosoundmanager!=null)
		{
			_referencetosoundmanager.PlayBtnSound();
			_referencetosoundmanager.Musicbtnoff();
			_referencetosoundmanager.citymusicoffandon();
		}
        ResetStaticFlags();
        // Of the three quit handlers, only this one also clears InGamePlay.
        GameRecord.InGamePlay = false;
        SceneManager.LoadScene("MainMenu");
	}

    public void Btn_Quitmissionfailed()
    {
        if (_referencetosoundmanager != null)
        {
            _referencetosoundmanager.PlayBtnSound();
            _referencetosoundmanager.Musicbtnoff();
            _referencetosoundmanager.citymusicoffandon();
        }
        ResetStaticFlags();
        SceneManager.LoadScene("MainMenu");
    }

	public void MissionSuccessfull_Btn_Quit()
	{
        if(_referencetosoundmanager!=null)
		{
            _referencetosoundmanager.PlayBtnSound();
            _referencetosoundmanager.Musicbtnoff();
            _referencetosoundmanager.citymusicoffandon();
		}
		ResetStaticFlags();
        SceneManager.LoadScene("MainMenu");
	}


	public void Btn_Next()
	{

		if(_referencetosoundmanager!=null)
			_referencetosoundmanager.PlayBtnSound();


		ResetStaticFlags ();
        // Advances only while the selected level is not past the opened one. SelectedLevel 3 with
        // OpenedLevel 5 becomes 4, and NumberLevelCompleted rises by one. SelectedLevel 6 with
        // OpenedLevel 5 stays 6. The current scene is reloaded either way.
        if (GameRecord.SelectedLevel <= GameRecord.OpenedLevel)
        {
			GameRecord.NumberLevelCompleted++;
			GameRecord.SelectedLevel++;
		}

        Application.LoadLevel(Application.loadedLevel);
	}


	void ResetStaticFlags ()
	{
		GameRecord.levelStarts = false;
		GameRecord.levelFailed = false;
		GameRecord.levelCompleted = false;
		// Time.timeScale is static and survives scene loads, so it is set back to 1 here.
		Time.timeScale = 1;
		GameRecord.isZoomed = false;
	}

}
