/*
 * Spins the object around its own up axis at Speed degrees per second, so 40 gives one turn in 9
 * seconds.
 */
using UnityEngine;

public class RotateAroundItself : MonoBehaviour {
	
	public float Speed = 40;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.RotateAround (transform.position, transform.up, Speed * Time.deltaTime);
	}
}
