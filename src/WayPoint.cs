/*
 * Moves its object toward one of several waypoints once go is set, facing the target and stepping
 * speed units per second until it is within MinDist. While go is false, Update changes the target
 * index every frame, either cycling in order or, with rand, picking at random.
 */
using UnityEngine;

public class WayPoint : MonoBehaviour
{
    public GameObject[] WayPoints;
    int targetIndex = 0;
    Animation _anim;
    public float speed;
    public float MinDist;
    public bool go = false, rand = false;

public void invokeFlag()
	{
		go = true;
	}
	// Use this for initialization
	void Start()
	{
		_anim = gameObject.GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update()
	{ 
		float distance = Vector3.Distance(transform.position, WayPoints[targetIndex].transform.position);

		if(go)
		{
			
			if(distance > MinDist)
			{
				Move();
			}
		}
		else if(!rand)
		{
			if(targetIndex +1 == WayPoints.Length)
			{
				targetIndex = 0;
			}
			else
			{
				targetIndex = targetIndex + 1;
			}
		}
		else
		{
			targetIndex = Random.Range(0, WayPoints.Length);
		}
	}

	void Move()
	{
		transform.LookAt(WayPoints[targetIndex].transform.position);
		transform.position += transform.forward*speed*Time.deltaTime;
	}
}
