/*
 * Drives the player's guns from flags that UI buttons leave in GameRecord. Start reads the
 * equipped gun from StoreRecord, sets how far the zoom slider can go, and shows only that gun.
 * Each frame, Update applies the slider to the camera's field of view and fires when the cooldown
 * has passed. It also plays a reload once a clip is spent, handles the reload button, and turns
 * the scope overlay on or off from how far the slider sits below the starting field of view.
 * SwitchGun leaves the scope and moves to the next gun, wrapping past the end of Guns.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyGuns : MonoBehaviour
{
    #region Assignment Vars

    /// <summary>
    /// Assigned nowhere in this class.
    /// </summary>
    private SoundManager _refsoundManager;
    #endregion Assignment Vars

    #region Private Vars

    /// <summary>
    /// 1 while the scope overlay is shown and 0 otherwise, so reload and switching know whether to
    /// leave the scope.
    /// </summary>
    private int zoom = 0;
    /// <summary>
    /// The camera's starting field of view, saved in Start. Zoom resets return to it, and the scope
    /// threshold is measured from it.
    /// </summary>
    private float startFieldOfView;
    /// <summary>
    /// Slot 0 is never shown or hidden here. Guns are addressed from index 1, and the number used
    /// is the gun's number.
    /// </summary>
    public GameObject[] Guns;
    public GameObject cnvs;
    private Animator _anim;
    public Button ReloadButton;

    public Image ZoomSliderImage;
    private Camera _Maincam;

    #endregion Private Vars

    #region Public

    public int index;
    public float L11A3TimDelay = 2.2f;
    public float Sniper2Delay = 2.2f;
    public float Sniper3Delay = 2.2f;
    public float Sniper4Delay = 2.2f;
    public float Ak47Delay = 1.2f;

    public Slider ZoomGameplaySlider;
    public Image bgZoom;
    public Image crosshairImg;

    public float LifeTimeBullet = 5f;

    public Camera FpsCamera;

    public Camera GunCamera;
    /// <summary>
    /// Shots fired since the last automatic reload, compared against the equipped gun's clip size
    /// in Update.
    /// </summary>
    private int counter = 0;

    /// <summary>
    /// The earliest Time.time at which the next shot may fire.
    /// </summary>
    public float TimeDelay = 0;
    Quaternion position2;
    Vector3 position3, position4;
    #endregion


    public float MoveSpeed;



    // Use this for initialization
    #region Start

    private void Start()
    {
        counter = 0;
        GameRecord.SelectedGun = index;
        // The slider holds a field of view, so a lower value means more zoom.
        startFieldOfView = FpsCamera.fieldOfView;
        _anim = this.gameObject.GetComponent<Animator>();
        zoom = 0;
        ZoomGameplaySlider.value = startFieldOfView;
        _Maincam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();

        if (StoreRecord.EquipedGun == 1)
        {
            // The equipped gun's zoom amount sets how far below the maximum the slider can go. For
            // example, a max of 60 and Zoom_1 of 40 give a minimum of 20.
            ZoomGameplaySlider.minValue = ZoomGameplaySlider.maxValue - (StoreRecord.Zoom_1);

        }

        if (StoreRecord.EquipedGun == 2)
        {
            ZoomGameplaySlider.minValue = ZoomGameplaySlider.maxValue - (StoreRecord.Zoom_2);
        }
        if (StoreRecord.EquipedGun == 3)
        {
            ZoomGameplaySlider.minValue = ZoomGameplaySlider.maxValue - (StoreRecord.Zoom_3);
        }
        if (StoreRecord.EquipedGun == 4)
        {
            ZoomGameplaySlider.minValue = ZoomGameplaySlider.maxValue - (StoreRecord.Zoom_4);
        }
        if (StoreRecord.EquipedGun == 5)
        {
            ZoomGameplaySlider.minValue = ZoomGameplaySlider.maxValue - (StoreRecord.Zoom_5);
        }

        // A zoom amount at or above the maximum would allow a field of view of zero or less, so
        // the minimum is raised to 4.
        if (ZoomGameplaySlider.minValue <= 0)
        {
            ZoomGameplaySlider.minValue = 4;
        }

        // Hides every gun from slot 1 up, then shows only the equipped one.
        for (int i = 1; i < Guns.Length; i++)
        {
            Guns[i].gameObject.SetActive(false);
        }
        Guns[StoreRecord.EquipedGun].gameObject.SetActive(true);


    }
    /// <summary>
    /// Called every frame from Update, so the camera's field of view always tracks the slider.
    /// </summary>
    public void ZoomViaSlider()
    {
        // An aim flag of 2 snaps the slider back to the starting field of view, then clears the
        // flag so the reset happens once.
        if (GameRecord.AimInvoker == 2)
        {
            ZoomGameplaySlider.value = startFieldOfView;
            GameRecord.AimInvoker = 0;
        }
        FpsCamera.fieldOfView = ZoomGameplaySlider.value;
    }

    #endregion
    #region Update  

    // Update is called once per frame
    private void Update()
    {
        // The raycast result is not used.
        colorswapfunc();
        ZoomViaSlider();
        if (StoreRecord.EquipedGun == 1)
        {
            ReloadButton.gameObject.SetActive(true);
            ZoomSliderImage.gameObject.SetActive(true);

            // This check runs before the fire check below, so the reload plays on the frame after
            // the shot that fills the clip.
            if (counter == GameRecord.weapon1ClipSize)
            {
                _anim.CrossFade("Reload", 0.3f);

                counter = 0;
            }
        }
        else if (StoreRecord.EquipedGun == 2)
        {
            ReloadButton.gameObject.SetActive(true);
            ZoomSliderImage.gameObject.SetActive(true);

            if (counter == GameRecord.weapon2ClipSize)
            {
                _anim.CrossFade("Reload", 0.3f);
                counter = 0;
            }
        }
        else if (StoreRecord.EquipedGun == 3)
        {
            ReloadButton.gameObject.SetActive(true);
            ZoomSliderImage.gameObject.SetActive(true);

            if (counter == GameRecord.weapon3ClipSize)
            {
                _anim.CrossFade("Reload", 0.3f);
                counter = 0;
            }
        }
        else if (StoreRecord.EquipedGun == 4)
        {
            ReloadButton.gameObject.SetActive(true);
            ZoomSliderImage.gameObject.SetActive(true);

            if (counter == GameRecord.weapon4ClipSize)
            {
                _anim.CrossFade("Reload", 0.3f);
                counter = 0;
            }
        }
        else if (StoreRecord.EquipedGun == 5)
        {
            ReloadButton.gameObject.SetActive(true);
            ZoomSliderImage.gameObject.SetActive(true);

            if (counter == GameRecord.weapon5ClipSize)
            {
                _anim.CrossFade("Reload", 0.3f);
                counter = 0;
            }
        }
        // Fires only when the cooldown has passed and the fire flag is 2. Clearing the flag
        // afterward means one press gives at most one shot, and a press made during cooldown stays
        // pending until the cooldown ends.
        if (Time.time > TimeDelay && GameRecord.FireButton == 2)
        {
            if (StoreRecord.EquipedGun == 1)
            {
                // Each gun number takes its own delay field. Gun 1, for example, uses
                // Sniper4Delay: with 2.2, a shot at t=10 blocks firing until t=12.2.
                TimeDelay = Time.time + Sniper4Delay;
            }

            if (StoreRecord.EquipedGun == 2)
            {
                TimeDelay = Time.time + Sniper3Delay;
            }
            if (StoreRecord.EquipedGun == 3)
            {
                TimeDelay = Time.time + L11A3TimDelay;
            }
            if (StoreRecord.EquipedGun == 4)
            {
                TimeDelay = Time.time + Sniper2Delay;
            }
            if (StoreRecord.EquipedGun == 5)
            {
                TimeDelay = Time.time + Ak47Delay;
            }

            _anim.CrossFade("Fire", 0.05f);

            counter++;
            GameRecord.FireButton = 0;
        }
        #region Reload
        // A reload request first leaves the scope. It restores the gun camera, slider and
        // crosshair, then cross-fades into the magazine reload over one second.
        if (GameRecord.ReloadButton == 1)
        {

            if (StoreRecord.EquipedGun == 1)
            {
                if (zoom == 1)
                {
                    zoom = 0;
                    GunCamera.GetComponent<Camera>().enabled = true;
                    ZoomGameplaySlider.value = ZoomGameplaySlider.maxValue;
                    bgZoom.gameObject.SetActive(false);
                    crosshairImg.gameObject.SetActive(true);
                    colorswapfunc();
                }
                _anim.CrossFade("Reload Mag", 1.0f);

            }
            else
              if (StoreRecord.EquipedGun == 2)
            {
                if (zoom == 1)
                {
                    zoom = 0;
                    GunCamera.GetComponent<Camera>().enabled = true;
                    ZoomGameplaySlider.value = ZoomGameplaySlider.maxValue;
                    bgZoom.gameObject.SetActive(false);
                    crosshairImg.gameObject.SetActive(true);
                    colorswapfunc();
                }
                _anim.CrossFade("Reload Mag", 1.0f);

            }
            else
              if (StoreRecord.EquipedGun == 3)
            {
                if (zoom == 1)
                {
                    zoom = 0;
                    GunCamera.GetComponent<Camera>().enabled = true;
                    ZoomGameplaySlider.value = ZoomGameplaySlider.maxValue;
                    bgZoom.gameObject.SetActive(false);
                    crosshairImg.gameObject.SetActive(true);
                    colorswapfunc();
                }
                _anim.CrossFade("Reload Mag", 1.0f);

            }
            else
              if (StoreRecord.EquipedGun == 4)
            {
                if (zoom == 1)
                {
                    zoom = 0;
                    GunCamera.GetComponent<Camera>().enabled = true;
                    ZoomGameplaySlider.value = ZoomGameplaySlider.maxValue;
                    bgZoom.gameObject.SetActive(false);
                    crosshairImg.gameObject.SetActive(true);
                    colorswapfunc();
                }
                _anim.CrossFade("Reload Mag", 1.0f);

            }
            else
              if (StoreRecord.EquipedGun == 5)
            {
                if (zoom == 1)
                {
                    zoom = 0;
                    GunCamera.GetComponent<Camera>().enabled = true;
                    ZoomGameplaySlider.value = ZoomGameplaySlider.maxValue;
                    bgZoom.gameObject.SetActive(false);
                    crosshairImg.gameObject.SetActive(true);
                    colorswapfunc();
                }
                _anim.CrossFade("Reload Mag", 1.0f);

            }

            // Clears the flag so the reload runs once per press.
            GameRecord.ReloadButton = 0;

        }
        #endregion


        // The scope turns on once the slider is at least 5 below the starting field of view. With
        // a start of 60, values up to 55 show the scope, and anything above 55 shows the
        // crosshair.
        if (ZoomGameplaySlider.value <= startFieldOfView - 5)
        {
            if (StoreRecord.EquipedGun == 1)
            {
                ZoomFunc1();
            }
            if (StoreRecord.EquipedGun == 2)
            {
                ZoomFunc1();


            }
            if (StoreRecord.EquipedGun == 3)
            {
                ZoomFunc1();


            }

            if (StoreRecord.EquipedGun == 4)
            {
                ZoomFunc1();


            }
            if (StoreRecord.EquipedGun == 5)
            {
                ZoomFunc1();
            }

        }
        else
          if (ZoomGameplaySlider.value > startFieldOfView - 5)
        {
            if (StoreRecord.EquipedGun == 1)
            {
                ZoomFunc2();

            }
            if (StoreRecord.EquipedGun == 2)
            {
                ZoomFunc2();
            }
            if (StoreRecord.EquipedGun == 3)
            {
                ZoomFunc2();
            }
            if (StoreRecord.EquipedGun == 4)
            {
                ZoomFunc2();
            }
            if (StoreRecord.EquipedGun == 5)
            {
                ZoomFunc2();
            }

        }
    }
    #endregion
    #region Scope
    /// <summary>
    /// /Scope
    /// </summary>
    public void ZoomFunc1()
    {

        // Does nothing while the FPS camera is disabled, so the scope state stays as it was.
        if (FpsCamera.GetComponent<Camera>().enabled == true)
        {

            zoom = 1;
            // Turns off GunCamera's rendering while the scope overlay and isZoomed are active.
            GunCamera.GetComponent<Camera>().enabled = false;


            bgZoom.gameObject.SetActive(true);
            crosshairImg.gameObject.SetActive(false);
            GameRecord.isZoomed = true;
        }

    }

    /// <summary>
    /// Reverses ZoomFunc1 under the same camera condition, restoring the gun camera and crosshair.
    /// </summary>
    public void ZoomFunc2()
    {

        if (FpsCamera.GetComponent<Camera>().enabled == true)
        {
            zoom = 0;
            GunCamera.GetComponent<Camera>().enabled = true;

            bgZoom.gameObject.SetActive(false);

            crosshairImg.gameObject.SetActive(true);
            GameRecord.isZoomed = false;
        }
    }
    #endregion

    public void colorswapfunc()
    {

        RaycastHit raycasthit;
        // Casts from the screen center, where the crosshair sits, using the camera tagged
        // MainCamera.
        Ray ray = _Maincam.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2));
        if (Physics.Raycast(ray, out raycasthit))
        {

            if (raycasthit.collider.tag == "cube" || raycasthit.collider.tag == "sphere" || raycasthit.collider.tag == "innocent")
            {
            }


        }
    }

    #region SwitchWeapon


    /// <summary>
    /// Always leaves the scope and resets the field of view, even if the overload below refuses to
    /// switch.
    /// </summary>
    public void SwitchGun()
    {
        zoom = 0;
        bgZoom.gameObject.SetActive(false);
        crosshairImg.gameObject.SetActive(true);
        GunCamera.GetComponent<Camera>().enabled = true;
        ZoomGameplaySlider.value = ZoomGameplaySlider.maxValue;
        FpsCamera.GetComponent<Camera>().fieldOfView = startFieldOfView;
        // Steps to the next gun and wraps to 1, not 0. With 4 entries in Guns, gun 3 goes back to
        // 1.
        var ind = GameRecord.SelectedGun + 1;
        if (ind >= Guns.Length)
            ind = 1;
        SwitchGun(ind);
    }
    /// <summary>
    /// Switches only while the FPS camera is enabled. It records the new gun in
    /// GameRecord.SelectedGun, not in StoreRecord.EquipedGun, which Update reads.
    /// </summary>
    public void SwitchGun(int index)
    {
        if (FpsCamera.enabled)
        {
            for (int i = 1; i < Guns.Length; i++)
            {
                Guns[i].gameObject.SetActive(false);
            }
            Guns[index].gameObject.SetActive(true);
            GameRecord.SelectedGun = index;

        }
    }
    #endregion
}
