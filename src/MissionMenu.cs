/*
 * Mission selection screen. Start sends one analytics event when an analytics component is present
 * in the scene. The mission buttons record the chosen mission in GameRecord.SelectedMission and
 * open a level menu prefab, while Back and Store return to other menus. LevelSelection later
 * prints SelectedMission in its log and compares level numbers with GameRecord.OpenedLevel.
 */
using UnityEngine;

public class MissionMenu : MonoBehaviour {
    private SoundManager _refsoundManager;

    // Use this for initialization
    void Start() {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();

        // FindObjectOfType returns null when no such component is loaded, and in that case the
        // event is skipped.
        GoogleAnalyticsV4 GoogleAnalytics = FindObjectOfType((typeof(GoogleAnalyticsV4))) as GoogleAnalyticsV4;

        if (GoogleAnalytics != null) {
            GoogleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("MissionMenu")
                        .SetEventAction("MissionMenu")
                        .SetEventValue(1));

        }//End of null statement
    }
    public void BackButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("MainMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Records the mission unconditionally and always opens LevelMenu1; missionIndex is the
    /// argument set on the button.
    /// </summary>
    public void Mission1Button(int missionIndex) {
        _refsoundManager.PlayBtnSound();
        GameRecord.SelectedMission = missionIndex;
        GameObject tempObj = Instantiate(Resources.Load("LevelMenu1"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
    /// <summary>
    /// The mission is written to GameRecord before the gate, so it changes even when the menu does
    /// not open. LevelMenu2 opens only for a mission of 3 or less once OpenedLevel reaches 10. For
    /// example, mission 2 with OpenedLevel 10 opens it, but mission 2 with OpenedLevel 9, or
    /// mission 4, stays here with no message.
    /// </summary>
    public void Mission2Button(int missionIndex) {
        _refsoundManager.PlayBtnSound();
        GameRecord.SelectedMission = missionIndex;
        if (GameRecord.SelectedMission <= 3 && GameRecord.OpenedLevel >= 10) {
            GameObject tempObj = Instantiate(Resources.Load("LevelMenu2"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
            tempObj.transform.parent = GameObject.Find("Canvas").transform;
            tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
            tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            Destroy(this.gameObject);

        }
    }
    public void StoreButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("StoreMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
}
