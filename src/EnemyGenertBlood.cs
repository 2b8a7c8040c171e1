/*
 * Offers GenerateBlood to other scripts, but the call only writes a log line and spawns nothing.
 */
using UnityEngine;

public class EnemyGenertBlood : MonoBehaviour
{
    

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public  void GenerateBlood() { 
        Debug.Log("Called for blood");
    }

   
}
