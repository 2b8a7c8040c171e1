/*
 * Main menu. Start makes sure the Sound preference exists, and the buttons either open external
 * store pages or replace this menu with another prefab under the Canvas (settings, exit, mission
 * selection, store). Update offers an editor-only reset of saved preferences.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuUI : MonoBehaviour {
    private SoundManager _refsoundManager;

    // Use this for initialization
    void Start() {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
        // Seeds Sound as on (1) the first time the game runs, so later reads of this key find an
        // explicit value; an existing choice is never overwritten.
        if (!PlayerPrefs.HasKey("Sound")) {
            PlayerPrefs.SetInt("Sound", 1);
        }
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
    }
    /// <summary>
    /// Opens the developer page URL through the operating system, with no click sound, and this
    /// menu stays open.
    /// </summary>
    public void MOreGames() {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void RateusButton() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.game");
    }
    public void SettingButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("SettingMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
    public void ExitButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("ExitMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Play opens the UpgradedMissionMenu prefab rather than a scene, so no mission or level is
    /// chosen at this point.
    /// </summary>
    public void playbutton() {
        _refsoundManager.PlayBtnSound();

        GameObject tempObj = Instantiate(Resources.Load("UpgradedMissionMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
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
    void Update() {
        // Only in the Windows editor, pressing O deletes every PlayerPrefs key, including Sound,
        // Music and Test; the Sound default comes back only when a MainMenuUI Start runs again.
        if (Application.platform == RuntimePlatform.WindowsEditor && Input.GetKeyDown(KeyCode.O)) {
            Debug.Log("Game Reseted");
            PlayerPrefs.DeleteAll();
        }
    }
}
