/*
 * Drives one character's Animation clips and its death sequence. Start chooses walk, idle or run
 * from GameRecord.SelectedLevel. Die plays the death clip once and uses Invoke timers to start the
 * blood growth when the clip ends, then to raise GameRecord.isDeathAnimationPlayed five seconds
 * later. Update scales bloodParticle up once isBloodGrowing is set.
 */
using UnityEngine;

public class ForAnimator : MonoBehaviour
{
    Animation _anim;
    bool isBloodGrowing;

    public GameObject bloodParticle;

    bool isDied;

    /// <summary>
    /// This is the starting scale of bloodParticle. Update raises it by elapsed seconds, up to 1.5.
    /// </summary>
    float size = 0.1f;

    // Start is called before the first frame update
    void Start()
    {
        _anim = gameObject.GetComponent<Animation>();

        isBloodGrowing = false;
        GameObject idleEnemy = GameObject.FindGameObjectWithTag("Enemy");

        _anim = gameObject.GetComponent<Animation>();
        _anim.Play("walk");

        _anim.wrapMode = WrapMode.Loop;

        // On these levels the object tagged Enemy is switched to idle. That object may be a
        // different one from this character.
        if (GameRecord.SelectedLevel == 5 || GameRecord.SelectedLevel == 13 ||
            GameRecord.SelectedLevel == 16 || GameRecord.SelectedLevel == 20 ||
            GameRecord.SelectedLevel == 21 || GameRecord.SelectedLevel == 23 ||
            GameRecord.SelectedLevel == 25 || GameRecord.SelectedLevel == 29)
        {
            if (idleEnemy != null)
            {
                idleEnemy.gameObject.GetComponent<Animation>().Stop();
                idleEnemy.gameObject.GetComponent<Animation>().Play("idle");
            }
        }

        if (GameRecord.SelectedLevel == 18)
        {
            if (idleEnemy != null)
            {
                idleEnemy.gameObject.GetComponent<Animation>().Stop();
                idleEnemy.gameObject.GetComponent<Animation>().Play("idle");
            }
        }

        if (GameRecord.SelectedLevel == 27)
        {
            if (idleEnemy != null)
            {
                idleEnemy.gameObject.GetComponent<Animation>().Stop();
                idleEnemy.gameObject.GetComponent<Animation>().Play("idle");
            }
        }

        // Level 9 runs at spline speed 1, and level 30 runs at 1.8, both with the run clip.
        if (GameRecord.SelectedLevel == 9)
        {
            _anim.Stop();
            _anim.Play("run");
            _anim.gameObject.GetComponent<SWS.splineMove>().speed = 1;
        }

        if (GameRecord.SelectedLevel == 30)
        {
            _anim.Stop();
            _anim.Play("run");
            _anim.gameObject.GetComponent<SWS.splineMove>().speed = 1.8f;
        }

    }

    private void Update()
    {
        if (isBloodGrowing)
        {
            // From 0.1, the scale reaches the 1.5 cap after about 1.4 seconds. The second check
            // removes the last frame's overshoot.
            if (size < 1.5f)
            {
                size += Time.deltaTime;
            }

            if (size > 1.5f)
            {
                size = 1.5f;
            }

            bloodParticle.transform.localScale = new Vector3(size, size, size);  
        }

    }

    public void Walk()
    {
    }

    public void Stop()
    {
        if (_anim != null)
        {
            _anim.Stop();
        }
    }

    public void RunAway()
    {
        if (_anim != null)
        {
            _anim.Stop();
            _anim.Play("run");
        }
    }

    public void Die()
    {
        // Repeat calls stop here, so the timers below are only scheduled once.
        if (isDied)
        {
            return;
        }

        isDied = true;

        if (_anim != null)
        {
            _anim.Stop();
            _anim.Play("death");
        }



        if (_anim != null)
        {
            // With a 1.2-second death clip, blood starts at 1.2 s and the flag is set at 6.2 s.
            // Invoke finds these methods by name, so renaming either one stops its timer.
            float _waitTime = _anim.GetClip("death").length;
            Invoke("OnFloorGenerateBlood", _waitTime);
            Invoke("GenerateMissionComp", _waitTime + 5f);
            _anim.wrapMode = WrapMode.Once;
        }
        else
        {
            // Without an Animation component, fixed delays of 2 and 8 seconds are used.
            Invoke("OnFloorGenerateBlood", 2f);
            Invoke("GenerateMissionComp", 8f);
        }

        Debug.Log ("Die has been called");
        
    }

    void GenerateMissionComp()
    {
        GameRecord.isDeathAnimationPlayed = true;
    }

    void OnFloorGenerateBlood()
    {
        isBloodGrowing = true;
    }

}
