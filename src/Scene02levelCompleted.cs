using UnityEngine;
using UnityEngine.UI;

public class Scene02levelCompleted : MonoBehaviour {
    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {

    }


    public void BackButton() {
        GameRecord.SelectedLevel = 1;
        Application.LoadLevel("Scene01");
    }
}
