/*
 * Lets the arrow keys scrub a character along a paused splineMove path instead of playing it.
 * Update turns key presses into a progress value clamped to the tween's full duration and writes
 * it to tween.fullPosition. It also drives the Animator's Speed parameter, and LateUpdate turns
 * the character around while moving left.
 */
using UnityEngine;
using DG.Tweening;

public class PathInputDemo : MonoBehaviour {

	public float progress;
	SWS.splineMove move;

	Animator animator;

	public float speedMultiplier = 10f;
	
	// Use this for initialization
	void Start () {
		
		animator = GetComponent<Animator>();

		//spline movement setup
		move = GetComponent<SWS.splineMove>();
		
		//start moving
		move.StartMove();

		//set to paused to start move immediately
		//but at position 0 on the path
		//(if not paused, this character would already be 10% into the
		//path when the first keyboard input was detected)
		move.Pause(0f);

		//0 == begin of path
		progress = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		
		// progress changes by deltaTime * 10 * step, so the default multiplier of 10 moves one
		// second of tween time per real second, and 20 would move two.
		float step = speedMultiplier / 100;
		// maxPos is also used below to set Speed to 0 when progress sits at either end, so the
		// walk animation stops even while a key is held.
		float maxPos = move.tween.Duration(true);
		
		//go forward on path
		if (Input.GetKey("right")){
			
			//calculate new position on path
			progress += Time.deltaTime * 10f * step;

			//restrict progress to path length
			progress = Mathf.Clamp(progress, 0f, maxPos);
			
			//update the move position based on our progress on the path
			//simply set the tween.fullPosition property
			move.tween.fullPosition = progress;
		}
		
		//go backward on path
		if (Input.GetKey("left")){
			
			//calculate new position on path
			progress -= Time.deltaTime * 10f * step;

			//restrict progress to path length
			progress = Mathf.Clamp(progress, 0f, maxPos);
			
			//update the move position based on our progress on the path
			//simply set the tween.fullPosition property
			move.tween.fullPosition = progress;
		}
		
		
		//update animation Speed parameter on each frame, so next time we check for idle
		//we use the correct value  (0 in case of idle)
		
		//if we are moving (forward or backward)
		if (Input.GetKey("right") || Input.GetKey("left")){
			
			//and not at either end of the path
			if (progress != 0f && progress != maxPos){
				
				//... adapt animation speed based on spline move speed
				animator.SetFloat("Speed", move.speed);
			}
			//otherwise set to idle
			else animator.SetFloat("Speed", 0f);
		}
		//otherwise set to idle
		else animator.SetFloat("Speed", 0f);
	}

	void LateUpdate(){

		if (Input.GetKey("left"))
		{
			// This runs after Update has set the path position. It adds 180 degrees to the local
			// yaw on each frame the left key is held, turning the character around from the
			// rotation it had after Update.
			Vector3 rot = transform.localEulerAngles;
			rot.y += 180;
			transform.localEulerAngles = rot;
		}
	}
}
