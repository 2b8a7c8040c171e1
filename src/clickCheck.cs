/*
 * Keeps a button sprite and the mute flag of SoundManager's sound in step with the Test preference
 * it shares with SoundCheck. A value of 0 means muted with sound_off, and any other value means
 * unmuted with sound_on. Start applies the stored value once; BtnClick flips it and applies it
 * again.
 */
using UnityEngine;
using UnityEngine.UI;



public class clickCheck : MonoBehaviour
{

    public Sprite sound_on;
    public Sprite sound_off;
    public Button thisBtn;

    private SoundManager _refsoundManager;

    // Use this for initialization
    void Start()
    {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
        // A missing key reads as 1, so a fresh install starts unmuted with sound_on.
        if (PlayerPrefs.GetInt("Test", 1) == 0)
        {
            thisBtn.GetComponent<Image>().sprite = (sound_off);
            _refsoundManager.sound.mute = true;
        }
        else
        {
            thisBtn.GetComponent<Image>().sprite = (sound_on);
            _refsoundManager.sound.mute = false;
        }

    }
    
    // Update is called once per frame
    void Update()
    {

    }

    public void BtnClick()
    {

        // The mute values set while toggling are overwritten by the second block, which re-reads
        // the key. For example, a press with Test at 1 stores 0, briefly unmutes, then ends muted
        // with sound_off.
        if (PlayerPrefs.GetInt("Test", 1) == 0)
        {
            PlayerPrefs.SetInt("Test", 1);
            _refsoundManager.sound.mute = true;
        }
        else
        {
            PlayerPrefs.SetInt("Test", 0);
            _refsoundManager.sound.mute = false;
        }
        if (PlayerPrefs.GetInt("Test", 1) == 0)
        {
            thisBtn.GetComponent<Image>().sprite = (sound_off);
            _refsoundManager.sound.mute = true;
        }
        else
        {
            thisBtn.GetComponent<Image>().sprite = (sound_on);
            _refsoundManager.sound.mute = false;
        }
    }
}
