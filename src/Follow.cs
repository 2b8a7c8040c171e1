/*
 * Steers the bullet camera toward the hit point, and on arrival ends the kill sequence. HitPoint
 * must come before StartPoint, because StartPoint measures the distance to the EnemyPos that
 * HitPoint stored. HitPoint also sets isMoving, which starts movement in Update. Near the target,
 * Update slows time to 0.3 and schedules TTimeagainnormal to restore it two seconds later. On
 * arrival it removes the bullet, plays the camera death animation, calls the enemy's EnemyDie,
 * spawns blood and a bullet mark, and destroys itself after eight seconds.
 */
using UnityEngine;

public class Follow : MonoBehaviour
{
    private Vector3 EnemyPos;
    private Vector3 MyPos;
    private float Totaldistance;
    public GameObject Bloodparticle;
    public GameObject BloodFallDownParticle;
    public GameObject BulletMark;
    public Dieanimation _cameraAnim;
    float TimeDelay;
    bullet _referencetobullet;
    bool isSmokeParticleInstantiated;
    public bool enemydie = false;
    bool destroyFlag;
    SmoothFollow _refSmoothFollow;
    public float smooth = 10f;
    public Camera BulletCamera;
    public GameObject MyBullet;
    bool isMoving, isStartPointSet;
    GameObject EnemyPosGameObject;
    // Use this for initialization
    void Start()
    {
        _referencetobullet = FindObjectOfType<bullet>();
        TimeDelay = 20f + Time.time;
        _cameraAnim = FindObjectOfType<Dieanimation>();
    }

    public void HitPoint(Vector3 HitPoint, GameObject HitObject)
    {
        EnemyPos = HitPoint;
         isMoving = true;
        EnemyPosGameObject = HitObject;
        enemydie = true;
    }

    public void StartPoint(Vector3 Startingpoint)
    {
        MyPos = Startingpoint;
        isStartPointSet = true;
        CustomStart();
    }

    void CustomStart()
    {

        // Sets the thresholds Update checks. For example, a start magnitude of 10 and a distance
        // of 20 give bands at 15 and 18.
        Totaldistance = Vector3.Distance(MyPos, EnemyPos);
        _refSmoothFollow = GetComponent<SmoothFollow>();
    }



    // Update is called once per frame
    void Update()
    {

          if (isMoving)
           {
            // All three bands move at the same 5 units per second. The bands compare distances
            // from the world origin, not progress along the path.
            if (MyPos.magnitude + (Totaldistance / 4) >= transform.localPosition.magnitude)
                {
                    transform.position = Vector3.MoveTowards(transform.position, EnemyPos, 5 * Time.deltaTime);
                }
                else if (MyPos.magnitude + (Totaldistance / 4) < transform.localPosition.magnitude && MyPos.magnitude + (Totaldistance / 2.5) >= transform.localPosition.magnitude)
                {
                    transform.position = Vector3.MoveTowards(transform.position, EnemyPos, 5 * Time.deltaTime);
                }
                else if (MyPos.magnitude + (Totaldistance / 2.5) < transform.localPosition.magnitude)
                {
                    transform.position = Vector3.MoveTowards(transform.position, EnemyPos, 5 * Time.deltaTime);
                }
                if (EnemyPos.magnitude - transform.localPosition.magnitude > 0f)
                {
                    // Slow motion starts within one unit of the target's distance from the origin.
                    // It needs normal time and a set enemydie, so it is scheduled only once.
                    if (EnemyPos.magnitude - transform.localPosition.magnitude < 1f && UnityEngine.Time.timeScale == 1f && enemydie == true)
                    {
                    Debug.Log("time scale 0.3");
                    Time.timeScale = 0.3f;
                    Invoke("TTimeagainnormal", 2f);
                }
                }

                // MoveTowards stops exactly on EnemyPos, so the magnitudes become equal when the
                // camera arrives.
                if (transform.localPosition.magnitude == EnemyPos.magnitude)
                {
                    Destroy(MyBullet.gameObject);
                    _cameraAnim.setbool();
                    EnemyPosGameObject.GetComponent<EnemyDamageHandler>().EnemyDie();
                    if (_referencetobullet != null)
                    {
                        _referencetobullet.bulletdestroyed();
                    }

                    // Limits blood and the bullet mark to a single spawn.
                    if (isSmokeParticleInstantiated == false)
                    {
                        //for Blood
                        GameObject ParticleEffect = Instantiate(Bloodparticle, EnemyPosGameObject.transform.position, Quaternion.Euler(EnemyPos.x, EnemyPos.y, EnemyPos.z)) as GameObject;
                        ParticleEffect.transform.parent = EnemyPosGameObject.transform;
                        // Blood is parented to the enemy so it moves with it. Both effects are
                        // removed after two seconds.
                        Destroy(ParticleEffect.gameObject, 2f);
                        //for BulletMark
                        GameObject BulletMarkEffect = Instantiate(BulletMark, EnemyPos, Quaternion.Euler(EnemyPos.x, EnemyPos.y, EnemyPos.z)) as GameObject;
                        Destroy(BulletMarkEffect.gameObject, 2f);
                        isSmokeParticleInstantiated = true;
                    }
                    Destroy(this.gameObject, 8f);
                    isMoving = false;
                }

            }
      

    }
    /// <summary>
    /// Restores normal speed and clears enemydie, so slow motion cannot trigger again.
    /// </summary>
    public void TTimeagainnormal() {
        if (UnityEngine.Time.timeScale != 1f) {
            Debug.Log(" time scale 1.0f");
            Time.timeScale = 1;
            enemydie = false;
        }
                  
    }
}
