/*
 * Starts this object's splineMove and pauses it at once; the object stays still until the Up arrow
 * resumes it. While the tween is not playing, a box shows infoText, which other scripts replace
 * through ShowInformation.
 */
using UnityEngine;
using DG.Tweening;


public class CameraInputDemo : MonoBehaviour {

	private SWS.splineMove myMove;

	public string infoText = "Welcome to this customized input example";

	void  Start (){
		
		myMove = gameObject.GetComponent<SWS.splineMove>();
		
		//starting move along spline  
		myMove.StartMove();
		
		//while moving along spline, set paused to true
		myMove.Pause(0f);
	}
	
	
	void  Update (){
		
		//nothing to do without a sequence or if it is playing...
		if (myMove.tween == null || myMove.tween.IsPlaying()) return;

		//...and wait for player input
		if (Input.GetKeyDown(KeyCode.UpArrow)){
			
			myMove.Resume();
		}
	}
	
	
	void  OnGUI (){
	
		if (myMove.tween != null && myMove.tween.IsPlaying()) return;

		// The box is 150 by 100 pixels at the right edge, starting at mid-height; the label sits
		// 20 pixels in and 10 down.
		GUI.Box( new Rect(Screen.width - 150, Screen.height / 2, 150, 100), string.Empty);
		Rect textArea = new Rect(Screen.width - 130, Screen.height / 2 + 10, 110, 90);
		GUI.Label(textArea, infoText);
	}
	
	
	//called from other scripts
	public void  ShowInformation ( string text  ){
		
		infoText = text;
	}
}
