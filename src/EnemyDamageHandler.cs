using UnityEngine;

public class EnemyDamageHandler : MonoBehaviour
{
    public GameObject _enemyRoot;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void HitBullet()
    {
        _enemyRoot.GetComponent<SWS.splineMove>().speed = 0f;
        _enemyRoot.GetComponent<SWS.splineMove>().Stop();
        _enemyRoot.GetComponent<Animation>().Stop();

        GameRecord.isPause = true;
        
    }


    public void EnemyDie()
    {
        _enemyRoot.GetComponent<ForAnimator>().Die();

    }

}
