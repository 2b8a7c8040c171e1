/*
 * Handles shooting and level end through static flags in GameRecord and StoreRecord that other
 * code sets. Each frame, a finished death animation marks success and sets AimInvoker to 1.
 * Success logs an analytics event and shows the success popup, and AimInvoker 1 restores the view
 * and awards XP once. If a fire press is pending and the cooldown has passed, a ray from the
 * screen centre is cast and the hit tag decides the result: a sphere launches a following bullet
 * in slow motion, a cube fails the mission, and an innocent costs XP. The button methods reload
 * scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
public class BulletLauncher : MonoBehaviour {


	SoundManager _refsoundManager;

	public const string path = "Items";
	public GameObject SmokeParticle;
	public GameObject BulletMark;

	public GameObject BulletObject;
	public AudioSource Audio;

	private Animator _anim;

	public Text MissionFailedReason_text;
	public Text MissionFailedCaution_text;

	/// <summary>
	/// Earliest Time.time at which the next shot may fire; it starts at 0, so the first press fires
	/// at once.
	/// </summary>
	private float TimeDelay;
	public GameObject muzzleFlash;
	Camera _mainCam;

	public Image crossImg;
	public Image zoomImg;

	public Camera FpsCamera;
	public Camera GunCamera;


	private Vector3 Arr;
	private Vector3 SmokeParticleVectorPos;
	private Quaternion SmokeParticleVectorRot;
	private Vector3 BullethitVerctorPos;
	private Quaternion BullethitVerctorRot;

    /// <summary>
    /// Cooldowns in seconds, chosen in Update by StoreRecord.EquipedGun: 1 uses Sniper4Delay, 2
    /// Sniper3Delay, 3 L11A3TimDelay, 4 Sniper2Delay, 5 Ak47Delay.
    /// </summary>
    public float L11A3TimDelay = 2.2f;
    public float Sniper2Delay = 2.2f;
    public float Sniper3Delay = 2.2f;
    public float Sniper4Delay = 2.2f;
	public float Ak47Delay = .5f;

	 public GameObject MissionFailedPOpUp;
	 public GameObject MissionSuccesfulPOpup;
	 private float speed=50;
	 private float Force = 1500;

	 public UIController _reuicontroller;
	 public GunController _guncontroller;

    private void Awake()
    {
        _refsoundManager = Object.FindObjectOfType<SoundManager>();
        _guncontroller = Object.FindObjectOfType<GunController>();
        _reuicontroller = Object.FindObjectOfType<UIController>();
    }

    void Start()
    {
		Arr = new Vector3 (242.9f, 200.0f, 230.5f); 
		_anim = gameObject.GetComponent<Animator> ();
		_mainCam = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera>();

		// Both popups start hidden and are shown only by Update.
		MissionFailedPOpUp.gameObject.SetActive (false);
		MissionSuccesfulPOpup.gameObject.SetActive (false);

    }

    void Update()
    {

		// The flag is consumed here, so the success path is entered once per death animation.
		if (GameRecord.isDeathAnimationPlayed == true) {

			Debug.Log ("Death animation");
			GameRecord.isDeathAnimationPlayed =false;
			GameRecord.AimInvoker=1;

			GameRecord.isMissionSuccessfull=true;
		
		}
	
		if(GameRecord.isMissionSuccessfull==true && !MissionSuccesfulPOpup.gameObject.activeSelf)
		{

			GoogleAnalyticsV4 googleAnalytics = Object.FindObjectOfType<GoogleAnalyticsV4> ();

			if (googleAnalytics != null) {

				// The label joins mission and level, e.g. mission 2, level 5 gives "M_2_L_5".
				googleAnalytics.LogEvent (new EventHitBuilder ()

				                          .SetEventCategory ("LevelStatus")

				                          .SetEventAction ("Over")

				                          .SetEventValue (1)

				                          .SetEventLabel ("M_" + GameRecord.SelectedMission + "_L_" + GameRecord.SelectedLevel));

			}


			Debug.Log("Mission Completed congratuations");

			MissionSuccesfulPOpup.gameObject.SetActive(true);

		}

		// Moving AimInvoker from 1 to 2 makes this block run once: it re-enables the cameras and
		// crosshair turned off on the target hit and adds 5 XP.
		if(GameRecord.AimInvoker==1)
		{
			GameRecord.AimInvoker =2;
			
			FpsCamera.GetComponent<Camera> ().enabled = true;
			GunCamera.GetComponent<Camera>().enabled = true;

			crossImg.gameObject.SetActive(true);

			if (_refsoundManager != null)
			{
				_refsoundManager.GameCompleted();
			}

			
			GameRecord.levelCompleted=true;

			GameRecord.CalculatedXp = GameRecord.CalculatedXp +5;
		
		}

		// FireButton 1 is a pending press; setting it to 2 below means one press fires one shot.
		// Example: at Time.time 10 with gun 5, the next shot is allowed after 10.5.
		if(Time.time>TimeDelay && (GameRecord.FireButton == 1))
		{
            if (StoreRecord.EquipedGun == 1)
            {
                TimeDelay = Time.time + Sniper4Delay;

            }
            else if (StoreRecord.EquipedGun == 2)
            {
                TimeDelay = Time.time + Sniper3Delay;
            }
            else if (StoreRecord.EquipedGun == 3)
            {
                TimeDelay = Time.time + L11A3TimDelay;
            }
            else if (StoreRecord.EquipedGun == 4)
            {
                TimeDelay = Time.time + Sniper2Delay;

            }
			else if (StoreRecord.EquipedGun == 5)
			{
				TimeDelay = Time.time + Ak47Delay;
				
			}

			GameRecord.FireButton = 2;
			// The flash is shown only on a target hit and hidden 0.25 scaled seconds after any
			// shot.
			Invoke ("muzzlefireoff",0.25f);
			Audio.Play ();

			RaycastHit hit;
            Ray ray = _mainCam.ScreenPointToRay( new Vector2( Screen.width/2, Screen.height/2));
            
            if (Physics.Raycast(ray, out hit))
            {

                   Debug.DrawRay(_mainCam.transform.position, hit.point - _mainCam.transform.position, Color.green);

					if (hit.collider.tag == "sphere") {

					// For guns 1 to 4 on levels 8, 13, 18, 23, 26 and 28, a target hit counts only
					// if all four damage values exceed the level's threshold. Example: on level 13
					// with Damage_2 at 20, it returns here after the sound and cooldown are
					// already used. Gun 5 and other levels skip this check.
					if(StoreRecord.EquipedGun == 1 || StoreRecord.EquipedGun == 2 ||StoreRecord.EquipedGun == 3|| StoreRecord.EquipedGun == 4){
					
						if (GameRecord.SelectedLevel ==8) {
							
							if(StoreRecord.Damage_1 <= 18.0f || StoreRecord.Damage_2 <= 18.0f || StoreRecord.Damage_3 <= 18.0f || StoreRecord.Damage_4 <= 18.0f)
							{
								return;
							}
							
						}else if (GameRecord.SelectedLevel ==13) {
							
							if(StoreRecord.Damage_1 <= 23.0f || StoreRecord.Damage_2 <= 23.0f || StoreRecord.Damage_3 <= 23.0f || StoreRecord.Damage_4 <= 23.0f)
							{
								return;
							}
							
						}else if (GameRecord.SelectedLevel ==18) {
							
							if(StoreRecord.Damage_1 <= 23.0f || StoreRecord.Damage_2 <= 23.0f || StoreRecord.Damage_3 <= 23.0f || StoreRecord.Damage_4 <= 23.0f)
							{
								return;
							}
							
						}else if (GameRecord.SelectedLevel ==23) {
							
							if(StoreRecord.Damage_1 <= 34.0f || StoreRecord.Damage_2 <= 34.0f || StoreRecord.Damage_3 <= 34.0f || StoreRecord.Damage_4 <= 34.0f)
							{
								return;
							}
							
						}else if (GameRecord.SelectedLevel ==26) {
							
							if(StoreRecord.Damage_1 <= 44.0f || StoreRecord.Damage_2 <= 44.0f || StoreRecord.Damage_3 <= 44.0f || StoreRecord.Damage_4 <= 44.0f)
							{
								return;
							}
							
						}else if (GameRecord.SelectedLevel ==28) {
							
							if(StoreRecord.Damage_1 <= 49.0f || StoreRecord.Damage_2 <= 49.0f || StoreRecord.Damage_3 <= 49.0f || StoreRecord.Damage_4 <= 49.0f)
							{
								return;
							}
							
						}
					}

                        Debug.Log("sphere hited");

						 GameObject gunCameraObject;
                        GameObject clone;
						gunCameraObject = GameObject.FindGameObjectWithTag("GunCamera");
						clone = Instantiate(BulletObject, transform.position, transform.rotation)as GameObject;
						muzzleFlash.gameObject.SetActive(true);
						if (_guncontroller != null)
						{
							_guncontroller.firedisable();			
						}
						
						// A shot at normal speed slows time to 0.3, and Timeagainnormal runs after
						// 0.5 scaled seconds, about 1.67 real seconds. A shot while time is
						// already slowed sets it straight back to 1.
						if ( Time.timeScale == 1.0f ) 
						{
							Time.timeScale = 0.3f;	
							Invoke ("Timeagainnormal", 0.5f);
						} 
						else 
						{
							Time.timeScale = 1.0f;
						}
						clone.transform.parent = gunCameraObject.transform;
						clone.transform.parent = null;
						clone.transform.LookAt(hit.point);
						// The hit object must have EnemyDamageHandler, and the bullet prefab must
						// have Follow; otherwise these calls throw.
						hit.collider.gameObject.GetComponent<EnemyDamageHandler>().HitBullet();
						clone.gameObject.GetComponent<Follow>().HitPoint(hit.point, hit.collider.gameObject);
						Debug.Log("Bullet Hit"+hit.collider.gameObject.name);
						// The bullet has no parent here, so its local position is its world spawn
						// position.
						clone.gameObject.GetComponent<Follow>().StartPoint(clone.transform.localPosition);
                        // Both cameras and the scope and crosshair overlays go off for the bullet
                        // view; the AimInvoker block turns the cameras and crosshair back on.
                        FpsCamera.GetComponent<Camera>().enabled = false;
                        GunCamera.GetComponent<Camera>().enabled = false;
						zoomImg.gameObject.SetActive(false);
						crossImg.gameObject.SetActive(false);
			
                }

				else if (hit.collider.tag == "cube") {
					
					GameObject SmokeParticleObject ;

					// The smoke and bullet mark take the struck collider's rotation, and each is
					// destroyed after 2 seconds.
					SmokeParticleObject = Instantiate (SmokeParticle, hit.point, hit.collider.gameObject.transform.rotation)as GameObject;

					Destroy(SmokeParticleObject.gameObject, 2);

					GameObject BulletMarkObject ;

					BulletMarkObject = Instantiate (BulletMark, hit.point, hit.collider.gameObject.transform.rotation)as GameObject;

					Destroy(BulletMarkObject.gameObject, 2);

					GameObject Characteranim;

					// The character hit stops on its path and in its animation.
					Characteranim = hit.collider.gameObject;
					Characteranim.gameObject.GetComponent<SWS.splineMove>().Pause(0);
					Characteranim.gameObject.GetComponent<Animation>().Stop();

					MissionFailedReason_text.text = "YOU KILLED AN INNOCENT";
					MissionFailedCaution_text.text = "ENEMY IS ARMED AND RUNNING";

					// The mission ends here through the pause flag, the failed flag and the popup.
					GameRecord.isPause = true;
					MissionFailedPOpUp.gameObject.SetActive(true);
					GameRecord.levelFailed = true;


					if (_refsoundManager != null)
					{
						Debug.Log("Sound Played");
						_refsoundManager.GameOver();
						
					}

				} 

				else if (hit.collider.tag == "innocent") {

					// An innocent hit only costs 5 XP; the mission goes on.
					GameRecord.CalculatedXp = GameRecord.CalculatedXp -5;

					Debug.Log("MISSION FAILED !!  YOU KILLED AN INNOCENT"); 

				}
                
                    
            }
			

        }

    }

	/// <summary>
	/// Stops the music through the sound manager, then loads the MainMenu scene.
	/// </summary>
	public void QuitButtonMissionFailedPopUp()
	{
		_refsoundManager.Musicbtnoff();
		Application.LoadLevel ("MainMenu");
	}

	public void QuitButtonMissionSuccesfulPopup(){

		_refsoundManager.Musicbtnoff();
		Application.LoadLevel ("MainMenu");

	}

	/// <summary>
	/// Reloads the current scene with the same SelectedLevel.
	/// </summary>
	public void RetryLevelMissionFailedPopUP(){
		
		Application.LoadLevel (Application.loadedLevel);
		
	}

	/// <summary>
	/// GameRecord fields are static, so the incremented level survives the reload of this same
	/// scene.
	/// </summary>
	public void NextButtonMissionSuccessFulPopUp(){
		
		GameRecord.SelectedLevel ++;
		
		Application.LoadLevel (Application.loadedLevel);
		
	}
	
	/// <summary>
	/// Time is restored only if it is still exactly 0.3, so it does nothing when a second shot has
	/// already set time back to 1.
	/// </summary>
	public void Timeagainnormal() {


		if(Time.timeScale == 0.3f) {
			Time.timeScale = 1.0f;
			Debug.Log("time scale normal in bullet luncher 1.0f");
}
}

	/// <summary>
	/// Called through Invoke after each shot to hide the flash shown on a target hit.
	/// </summary>
	public void muzzlefireoff(){
		
		muzzleFlash.gameObject.SetActive(false);

	}


}
