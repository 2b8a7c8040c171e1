/*
 * Each frame, writes whether the fire button was just pressed into this object's Animator "Fire"
 * bool.
 */
using UnityEngine;


public class AnimatorFunctionality: MonoBehaviour {

    private Animator anim;

    // Use this for initialization
    void Start () {

        anim = GetComponent<Animator>();
    }
		
    // Update is called once per frame
    void Update () {

        // True only on the frame of the press, so "Fire" is cleared on the next frame.
        bool shoot = Input.GetButtonDown("Fire1");

        anim.SetBool ("Fire", shoot);
    }
				
}
