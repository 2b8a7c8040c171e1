/*
 * Lets a bullet remove its own GameObject when bulletdestroyed is called.
 */
using UnityEngine;

public class bullet : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
    public void bulletdestroyed()
    {
        Destroy(gameObject);
    }

}
