/*
 * Draws a sphere of radius one at the object's position in the editor: yellow normally, white
 * while the object is selected.
 */
using UnityEngine;

public class DrawGizmos : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnDrawGizmos(){
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere (transform.position, 1f);
	}
    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.white;
        Gizmos.DrawSphere(transform.position, 1f);
    }

}
