/*
 * Drives the aiming view for a level. Start places the rig at the selected level's saved position,
 * loads that level's turn limits and description, and turns on rain for certain levels. Nothing
 * moves until the mission-brief close button calls PopUpMenuCrossButton, which sets isGameStarted.
 * From then on, each unpaused frame moves three vehicles forward and, while the trigger button is
 * held, adds drag input to two accumulated angles. Those angles are clamped and applied on top of
 * a base rotation fixed in Start. Mouse input is used only in the Windows editor; other platforms
 * read touches.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.Linq;
using Vectrosity;
using UnityEngine.Events;
using TouchScript.Gestures;



public class GunController : MonoBehaviour
{
  #region Variables
  /// <summary>
  /// Passed to levelcontainer.Load in Start to get the per-level limits and descriptions.
  /// </summary>
  public const string path = "Items";
  private Boolean isGameStarted = false;
  private Animator _anim;
  [HideInInspector]
  public MyGuns CurrentGun;
  private SoundManager _refsoundManager;
  private SettingMenu _referencesettingmenu;

  /// <summary>
  /// Chooses which branch in Update turns the view: both axes, yaw only, or pitch only.
  /// </summary>
  public enum RotationAxes {MouseXAndY = 0, MouseX = 1, MouseY = 2}
  public RotationAxes axes = RotationAxes.MouseXAndY;
  public float sensitivityX = 15F;
  public float sensitivityY = 15F;

  /// <summary>
  /// These inspector values stay in effect unless Start finds a level entry whose name matches
  /// SelectedLevel and overwrites them.
  /// </summary>
  public float minimumX = -360F;
  public float maximumX = 360F;

  public float minimumY = -60F;
  public float maximumY = 60F;

  /// <summary>
  /// Accumulated yaw and pitch in degrees, applied relative to originalRotation rather than added
  /// to the current rotation.
  /// </summary>
  float rotationX = 0F;
  float rotationY = 0F;

  Quaternion originalRotation;
  /// <summary>
  /// Covers the left 85% of the screen, measured when the component is created. Touches in the
  /// right strip never turn the view.
  /// </summary>
  Rect rectRotate = new Rect (0,0, Screen.width - (Screen.width * 0.15f) , Screen.height );
  /// <summary>
  /// Set by istriggerpressed and cleared by istriggerrealeased. Mouse or touch turning happens only
  /// while it is true.
  /// </summary>
  bool Mousetrigger = false;

	public Text LevelDescription; // level cutscene text defined in editor 

  // object referencing 
  public Camera FPScamera;
  public Camera Gunview;
  public GameObject IceCreamTruck;
  public GameObject SaloonCar;
  public GameObject CopCar;
  public GameObject MyAudience;
  public GameObject RainParticleSystem;
  private int GunIndex;
  //----
  public GameObject[] MyEniemies; // Array of policemen panicking
  public GameObject[] LevelsPosition; // Array of Levels Position defining the position of gun visor
  public GameObject UiCanvas;      // the shutter view 
  public GameObject PopUpCanvas;    //Mission Brief Pop up
  public GameObject MissionFailedPopUp;
  public GameObject MissionSuccesfulPopUp;
  public GameObject Pistol;
  #endregion
  // Use this for initialization
  void Start ()
  {
		// If no object carries the SoundManager tag, GetComponent is called on null and Start
		// throws.
		_refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();

    UiCanvas.gameObject.SetActive(false);

    RainParticleSystem.gameObject.SetActive(false);
    GameRecord.isPause = false;

        _anim = GetComponent<Animator>();

	    // Rain plays only on these level numbers. All other levels keep it hidden.
	    if(GameRecord.SelectedLevel == 3 ||	GameRecord.SelectedLevel == 7 ||
	       GameRecord.SelectedLevel == 10 || GameRecord.SelectedLevel == 13 ||
	       GameRecord.SelectedLevel == 17 || GameRecord.SelectedLevel == 20 ||
	       GameRecord.SelectedLevel == 23 || GameRecord.SelectedLevel == 27 ||
	       GameRecord.SelectedLevel == 30)
	    	{
		    	RainParticleSystem.gameObject.SetActive(true);
			}
        UiCanvas.gameObject.SetActive(false);

        Pistol.gameObject.SetActive (false);
        MissionFailedPopUp.gameObject.SetActive(false);
        MissionSuccesfulPopUp.gameObject.SetActive(false);

        // Make the rigid body not change rotation
        if (GetComponent<Rigidbody>()) {
            GetComponent<Rigidbody>().freezeRotation = true;
        }

        // Needs LevelsPosition to have at least SelectedLevel + 1 entries. For level 30, that
        // means 31 entries.
        transform.position = LevelsPosition[GameRecord.SelectedLevel].transform.position;
        transform.rotation = LevelsPosition[GameRecord.SelectedLevel].transform.rotation;
        Debug.Log("Level: " + GameRecord.SelectedLevel + " Loaded");


        float minimumXSwipeLimit = 90f;
        rotationX = transform.rotation.x;
        rotationY = transform.rotation.y;
        // The base rotation is turned 90 degrees to the left, and the yaw limit is widened by the
        // same 90 degrees below. A swipe to the far left therefore reaches the level's minimum,
        // and a swipe to the far right reaches its maximum plus 90.
        originalRotation = transform.rotation * Quaternion.Euler(0, -minimumXSwipeLimit, 0);

	    levelcontainer _refLevelData = levelcontainer.Load (path);
	    // If several entries share the level's name, the last one wins. If none match, the
	    // inspector limits and the existing description text stay.
	    foreach (var _level in _refLevelData.Levels) 
	    {
		    if (GameRecord.SelectedLevel == _level.name)
		    {
			    minimumX = _level.mLMinX;
			    maximumX = _level.mLMaxX + minimumXSwipeLimit;
			    minimumY = _level.mLMinY;
			    maximumY = _level.mLMaxY;

			    LevelDescription.text = _level.description;
			    print("Level- " + _level.name + "  (" + 
				    	_level.mLMinX + "," + _level.mLMaxX + ") ("+ _level.mLMinY + "," +
				   		_level.mLMaxY + ")\n" +_level.description );
		    }
	    }

        // Applies the same 90-degree left turn to the visible transform, so it matches
        // originalRotation before the first drag.
        Vector3 swipeRotationLimit = transform.eulerAngles;
        swipeRotationLimit.y += -minimumXSwipeLimit;
        transform.eulerAngles = swipeRotationLimit;


    }

  public static float DeviceDiagonalSizeInInches()
  {
    // Converts pixels to inches. For example, 1080 by 1920 pixels at 400 dpi gives 2.7 by 4.8
    // inches, a diagonal of about 5.5. If Screen.dpi reports 0, the result is infinity, which
    // passes the 6.5 inch test.
    float screenWidth = Screen.width / Screen.dpi;
    float screenHeight = Screen.height / Screen.dpi;
    float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));
    Debug.Log("Getting device inches: " + diagonalInches);
    return diagonalInches;
  }

  void Update ()
  {

		// Does nothing before the brief is closed or while paused, so the vehicles freeze and the
		// view cannot turn.
		if (isGameStarted == true && GameRecord.isPause == false) 
		{
			
          // Each vehicle moves along its own forward direction at 2 units per second, regardless
          // of frame rate.
          IceCreamTruck.transform.position = IceCreamTruck.transform.position +  IceCreamTruck.transform.forward * 2f * Time.deltaTime;
          SaloonCar.transform.position = SaloonCar.transform.position +  SaloonCar.transform.forward * 2f * Time.deltaTime;
          CopCar.transform.position = CopCar.transform.position + CopCar.transform.forward * 2f * Time.deltaTime;

		      // Only the Windows editor uses mouse axes. Every other platform, including desktop
		      // builds, takes the touch branch.
		      if (Application.platform == RuntimePlatform.WindowsEditor)
          {

            if (Mousetrigger == true)
            {

              if (axes == RotationAxes.MouseXAndY)
              {
                rotationX += Input.GetAxis("Mouse X") * sensitivityX;
                rotationY += Input.GetAxis("Mouse Y") * sensitivityY;

                rotationX = ClampAngle(rotationX ,  minimumX , maximumX);
                rotationY = ClampAngle(rotationY ,  minimumY , maximumY);
 

                Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);

                transform.rotation = originalRotation * xQuaternion * yQuaternion;
              }
              else if (axes == RotationAxes.MouseX)
              {
                rotationX += Input.GetAxis("Mouse X") * sensitivityX;
                rotationX = ClampAngle(rotationX, minimumX, maximumX);

                Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                transform.rotation = originalRotation * xQuaternion;
              }
              else
              {
                rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
                rotationY = ClampAngle(rotationY, minimumY, maximumY);

                Quaternion yQuaternion = Quaternion.AngleAxis(-rotationY, Vector3.right);
                transform.rotation = originalRotation * yQuaternion;
              }
            }
          }
           else {
              if (Mousetrigger == true)
            { 
              // Every touch inside rectRotate adds its own drag, so two fingers dragging the same
              // way turn the view about twice as fast.
              for (int i = 0; i < Input.touchCount; ++i)
              {
                if (rectRotate.Contains(Input.GetTouch(i).position))

                {
                  if (axes == RotationAxes.MouseXAndY) 
                  {
                    // On Android screens larger than 6.5 inches, the drag is scaled by frame time.
                    // For a 20-pixel drag at 0.016 s per frame with sensitivity 15, the result is
                    // about 3 degrees when zoomed and 14.4 degrees when not.
                    if (Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() >6.5f  )
                    {
                      
                      if(GameRecord.isZoomed == true)
                      {
                       rotationX += Input.GetTouch(i).deltaPosition.x * (sensitivityX /16f) * Time.deltaTime * 10;
                       rotationY += Input.GetTouch(i).deltaPosition.y * (sensitivityY/16f) * Time.deltaTime * 10;                        
                      }
                      else if (GameRecord.isZoomed == false)
                      {
                        rotationX += Input.GetTouch (i).deltaPosition.x * (sensitivityX/4f) * Time.deltaTime*12;
                        rotationY += Input.GetTouch (i).deltaPosition.y * (sensitivityY/4f) * Time.deltaTime*12;

                      }
                    }
                    else 
                    {
                    // On other devices, the drag is not scaled by time. A 20-pixel drag gives
                    // about 27 degrees when zoomed (15/11) and about 43 degrees when not (15/7).
                    if(GameRecord.isZoomed == true)
                    {
                      rotationX += Input.GetTouch (i).deltaPosition.x * (sensitivityX/11f) ;
                      rotationY += Input.GetTouch (i).deltaPosition.y * (sensitivityY/11f);                    
                    }
                    else if (GameRecord.isZoomed == false)
                    {
                      rotationX += Input.GetTouch (i).deltaPosition.x * (sensitivityX/7f);
                      rotationY += Input.GetTouch (i).deltaPosition.y * (sensitivityY/7f);  

                    }
                  }



                  // Clamping after each touch keeps the accumulated angles inside the level
                  // limits, so dragging past a limit does not build up a hidden surplus.
                  rotationX = ClampAngle(rotationX , minimumX , maximumX);
                  rotationY = ClampAngle(rotationY , minimumY , maximumY);


									
                    Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                    Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);

                    transform.localRotation = originalRotation * xQuaternion * yQuaternion;
                  }
                  else if (axes == RotationAxes.MouseX)
                  {
                  // The single-axis touch modes use the full sensitivity with no divisor, so a
                  // 1-pixel drag turns 15 degrees at the default setting.
                  rotationX += Input.GetTouch(i).deltaPosition.x * sensitivityX ;
                  rotationX = ClampAngle(rotationX, minimumX, maximumX);

                  Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                  transform.localRotation = originalRotation * xQuaternion;
                  }
                  else
                  {
                    rotationY += Input.GetTouch(i).deltaPosition.y * sensitivityY;


                  rotationY = ClampAngle(rotationY, minimumY, maximumY);

                  Quaternion yQuaternion = Quaternion.AngleAxis(-rotationY, Vector3.right);
                  transform.localRotation = originalRotation * yQuaternion;

                  
                  }

                 
                }
              }
            }

          }


			// While the game is running, pressing P erases every saved PlayerPrefs key, including
			// all GameRecord progress and settings.
			if (Input.GetKeyDown (KeyCode.P)) 
			{
				PlayerPrefs.DeleteAll ();
			}
		}	
  }

  /// <summary>
  /// Only exactly -360 or 360 is changed to 0 before clamping. For example, ClampAngle(360, 0, 90)
  /// returns 0, while ClampAngle(370, 0, 90) returns 90.
  /// </summary>
  public static float ClampAngle(float angle , float min , float max)
  {
    if (angle == -360f )
    {
      angle += 360f;
    }

    if (angle == 360f )
    {
      angle -= 360f;
    }



    return Mathf.Clamp(angle, min, max);
  }

  /// <summary>
  /// Starts the mission: it hides the brief, shows the aiming UI and pistol, enables the Update
  /// logic, clears isMissionSuccessfull and, if an AudienceController exists, calls its GameStart.
  /// </summary>
  public void PopUpMenuCrossButton()
  {


    if(_refsoundManager != null)
    {
    	_refsoundManager.PlayBtnSound();

    }

    _refsoundManager.Rogerthat();
    this.PopUpCanvas.gameObject.SetActive(false);
    UiCanvas.gameObject.SetActive(true);
    Pistol.gameObject.SetActive(true);
    isGameStarted = true;
    GameRecord.isMissionSuccessfull = false;


    if (FindObjectOfType<AudienceController>())
      {
        FindObjectOfType<AudienceController>().GameStart();
      }
  }



  /// <summary>
  /// Holding the on-screen trigger enables turning. Releasing it stops turning, and the accumulated
  /// angles are kept.
  /// </summary>
  public void istriggerpressed()
  {
    Mousetrigger = true;
    
  }

  public void istriggerrealeased()
  {
    Mousetrigger = false;
  }

  /// <summary>
  /// Hides only the aiming UI. isGameStarted stays true, so the vehicles keep moving and turning
  /// still works while the trigger is held.
  /// </summary>
  public void firedisable()
  {

     UiCanvas.gameObject.SetActive(false);  }

}
