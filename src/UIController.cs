/*
 * Runs the mission clock and the in-mission buttons. Start reads the selected level's time from
 * the level container at path. Update counts it down on each unpaused frame and shows it as MM :
 * SS. At zero it plays the game-over sound, logs an analytics event and shows the failure popup,
 * once. On the first shot, FireButtonFunc makes the bystanders and the Enemy-tagged target run and
 * speeds up their splines, and PauseButton freezes them and the cars. State is shared through
 * static GameRecord flags: isPause halts the countdown and isGameOver keeps the failure path to a
 * single run.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
    public const string path = "Items"; //Path to XML

    private string minutes = string.Empty; //Minutes of the on-screen clock
    private string seconds = string.Empty; //Seconds of the on-screen clock
    /// <summary>
    /// Seconds left. It stays 0 when no level matches the selection, so the first unpaused Update
    /// ends the mission.
    /// </summary>
    private float timeRemaining; //Amount of time remaining

    public Text timeRemaining_txt; //Text component of the on-screen clock

    public Text MissionFailedReason_text;
    public Text MissionFailedCaution_text;

    public UnityEngine.UI.Image[] clipSize;

    public GameObject PauseMenuPopUp;

    /// <summary>
    /// Holds the innocent objects found by name. Index 0 is never filled, as both loops start at 1.
    /// </summary>
    GameObject[] _aud = new GameObject[16];
    private SoundManager _refsoundmanager;

    public GameObject MissionFailedPopUp;

    // Use this for initialization
   
    void Start()

    {

       // Needs an object tagged SoundManager in the scene, because FireButtonFunc calls it without
       // a null check.
       _refsoundmanager =
          GameObject
            .FindGameObjectWithTag("SoundManager")
            .GetComponent<SoundManager>();
        
        // Both flags are static, so they are reset here to keep a previous mission's shot from
        // carrying over.
        GameRecord.ispanicsound= false;
        GameRecord.isShootFired= false;
        levelcontainer levels = levelcontainer.Load(path);

        //Loaded all levels of level container in this foreach
        foreach (Level level in levels.Levels) //This will probably only ever find one level as no level files will have duplicate names
        {
            if (GameRecord.SelectedLevel == level.name)
            {
                timeRemaining = level.Time; //Set the time remaining for the selected level
            }
        }

    }

    //fire button function
    public void FireButtonFunc()
    {

        GameRecord.FireButton = 1;//lock on the target when fire button pressed 
        // The scream plays at most once per 15 seconds, because this flag blocks it until
        // fifseccalled clears it.
        if (!GameRecord.ispanicsound)
        {
            _refsoundmanager.PeopleScreaming();
            GameRecord.ispanicsound = true;
            Invoke("fifseccalled", 15);
        }
        // Runs only on the first shot of the mission, since isShootFired is set below and cleared
        // only in Start.
        if (!(GameRecord.isShootFired))
        {
            Debug.Log(GameRecord.isShootFired);
            for (int i = 1; i < 10; i++)
            {
                // Objects named innocent1 to innocent9 must exist, or Find returns null and the
                // call below throws.
                _aud[i] = GameObject.Find("innocent"+ i);
                _aud[i].GetComponent<ForAnimator>().RunAway();
			    _aud[i].gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(2.5f);
            }

		    GameObject enemy =
			    GameObject.FindGameObjectWithTag("Enemy");
			    enemy.GetComponent<ForAnimator>().RunAway();
		        enemy.gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(2.0f);
		        GameRecord.isShootFired = true;
                // Each listed level, and levels 18 and 27 too, also plays the target's legacy
                // Animation component.
                if (GameRecord.SelectedLevel == 5 ||
                    GameRecord.SelectedLevel == 13 ||
                    GameRecord.SelectedLevel == 16 ||
                    GameRecord.SelectedLevel == 20 ||
                    GameRecord.SelectedLevel == 21 ||
                    GameRecord.SelectedLevel == 23 ||
                    GameRecord.SelectedLevel == 25 ||
                    GameRecord.SelectedLevel == 29)
                {
                    enemy.gameObject.GetComponent<Animation>().Play();
                }
                else if (GameRecord.SelectedLevel == 18)
                {
                    enemy.gameObject.GetComponent<Animation>().Play();
                }
                else if (GameRecord.SelectedLevel == 27)
                {
                    enemy.gameObject.GetComponent<Animation>().Play();
                }
            }
    }
   

    public void ReloadButtonFunc() //reload button funciton
    {
        GameRecord.ReloadButton =1;//reload animation
    }

    public void SwitchButtonFunc() //switch button funciton
    {
        GameRecord.SwithButton =1;//switch animation
    }

    public void PauseButton()
    {
        // Looks up innocent1 to innocent15, stopping each one's animation and pausing its spline
        // at once.
        for (int i =1; i<16; i++)
        {
            _aud[i] = GameObject.Find("innocent" + i);
            _aud[i].GetComponent<Animation>().Stop();
            _aud[i].GetComponent<SWS.splineMove>().Pause(0f);

        }
            GameObject enemy =
               GameObject.FindGameObjectWithTag("Enemy");
        enemy.GetComponent<SWS.splineMove>().Pause(0f);
        enemy.GetComponent<Animation>().Stop();

            GameObject[] cars =
            GameObject.FindGameObjectsWithTag("Cars");
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i].gameObject.GetComponent<SWS.splineMove>().Pause(0f);
        }
        PauseMenuPopUp.gameObject.SetActive(true);
   	    Debug.Log("Pause Btn");
        // Setting isPause stops the countdown in Update until other code clears it.
        GameRecord.isPause =true;
        }

    // Update is called once per frame
    void Update()
    {
        // F and R run the same handlers as the on-screen fire and reload buttons.
        if (Input.GetKeyDown(KeyCode.F))
        {
            FireButtonFunc();
        }
        if (Input.GetKeyDown(KeyCode.R))
        {
            ReloadButtonFunc();
        }
            
        if (!(GameRecord.isPause))
        {
            if (timeRemaining > 0)
            {
                

                timeRemaining -= Time.deltaTime;

                //Re-format time into MM:SS with leading zeros
                minutes = Mathf.Floor(timeRemaining / 60).ToString("00");
                // For example, 125.4 seconds gives minutes Floor(2.09) = 02 and seconds Floor(5.4)
                // = 05.
                seconds = Mathf.Floor(timeRemaining % 60).ToString("00");
            }
            else
            {
                // isGameOver lets this branch run a single time, even though Update keeps landing
                // here every frame.
                if (!(GameRecord.isGameOver))
                {
                    GameRecord.isGameOver = true;
                    if (_refsoundmanager != null)
                    {
                        Debug.Log("Sound Played");
                        _refsoundmanager.GameOver();
                    }

                    GoogleAnalyticsV4 googleAnalytics = FindObjectOfType<GoogleAnalyticsV4>();
                    if (googleAnalytics != null) {
                        googleAnalytics.LogEvent(new EventHitBuilder().
                            SetEventCategory("LevelStatus").
                            SetEventAction("Over").
                            SetEventValue(1).
                            SetEventLabel("M_" + GameRecord.SelectedMission + "_L_" + GameRecord.SelectedLevel));
                    }

                    timeRemaining = 0;
                    Debug.Log("Game Over");
                    // The time scale is set to normal speed before the popup shows.
                    Time.timeScale = 1;
                    timeRemaining = 0;

                    MissionFailedReason_text.text = "TIME IS UP";
                    MissionFailedCaution_text.text = "UPDATE YOUR WEAPON's DAMAGE and ZOOM TO GET MORE EFFICIENCY";
                    GameRecord.isPause = true;
                    MissionFailedPopUp.gameObject.SetActive(true);
                    GameRecord.levelFailed = true;
                }

            }

            //Re-format time into MM:SS with leading zeros
            minutes = Mathf.Floor(timeRemaining / 60).ToString("00");
            seconds = Mathf.Floor(timeRemaining % 60).ToString("00");

            //Apply the time to the text component
            timeRemaining_txt.text = minutes + " : " + seconds;
        }
    }
    /// <summary>
    /// Invoked 15 seconds after a scream, so that the next fire press can scream again.
    /// </summary>
    public void fifseccalled()
    {
        GameRecord.ispanicsound = false;
    }

}
