/*
 * Rotates the object endlessly about its local X axis, adding rotation degrees linearly over each
 * duration seconds.
 */
using DG.Tweening;
using UnityEngine;

public class RotationHelper : MonoBehaviour 
{
	public float duration;
	public int rotation;

	void Start()
	{
		transform.DORotate (new Vector3(rotation, 0, 0), duration, RotateMode.LocalAxisAdd)
				 .SetEase (Ease.Linear)
			     .SetLoops (-1);
	}
}
