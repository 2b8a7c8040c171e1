/*
 * Level picker screen. A level button passes its number to ButtonFunction, which loads the
 * gameplay scene only when that number does not exceed GameRecord.OpenedLevel. Back and Store
 * replace this menu with another prefab under the Canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {
    private SoundManager _refsoundManager;

    //Offline Level Selector
    public Sprite level_locked;
    public Sprite level_unlocked;
    public Button[] levelBtn1;
    public Button[] levelBtn2;


    void Awake() {
    }
    /// <summary>
    /// Opens a fixed store page URL through the operating system; it plays no click sound and keeps
    /// this menu.
    /// </summary>
    public void BtnRateUs() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.game");
    }

    // Use this for initialization
    void Start() {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
    }


    public void BackButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("MissionMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    public void StoreButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("StoreMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    // Update is called once per frame
    void Update() {


    }




    /// <summary>
    /// index is the argument configured on the pressed button. When the level is unlocked, index is
    /// stored in GameRecord.SelectedLevel and the scene named city shooting final is loaded, which
    /// replaces this menu. The log prints index % 10, so index 13 appears as level 3 of
    /// GameRecord.SelectedMission.
    /// </summary>
    public void ButtonFunction(int index) {
        _refsoundManager.PlayBtnSound();
        if (index <= GameRecord.OpenedLevel) {
            GameRecord.SelectedLevel = index;
            Debug.Log("Level " + (index % 10) + " of mission " + GameRecord.SelectedMission + " is loaded");
            Application.LoadLevel("city shooting final");
        } else {


            // A locked level only logs a message: SelectedLevel keeps its previous value and no
            // scene loads.
            Debug.Log("Level" + index % 15 + " is locked");

        }

    }






}
