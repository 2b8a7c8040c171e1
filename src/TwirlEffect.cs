/*
 * Distorts the camera image each frame by handing the inherited material, angle, center and radius
 * to a shared distortion routine.
 */
using UnityEngine;
[AddComponentMenu("Image Effects/Twirl")]
[ExecuteInEditMode]
public class TwirlEffect : ImageEffectBase {
	
	public Vector2 radius 	= new Vector2(.3f,.3f);
	public float  angle 	= 50;
	public Vector2 center 	= new Vector2(.5f,.5f);




	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
	}
}
