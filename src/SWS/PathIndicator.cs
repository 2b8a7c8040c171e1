/*
 * Emits one particle from the first child ParticleSystem every 0.2 seconds, five per second. Each
 * particle is rotated to match the object's yaw plus modRotation, so a yaw of 90 with modRotation
 * 0 gives about 1.571 radians. The loop starts after the first frame ends and runs until the
 * object is deactivated or destroyed.
 */
using UnityEngine;
using System.Collections;

namespace SWS {
    public class PathIndicator : MonoBehaviour
    {

        public float modRotation;
        ParticleSystem pSys;

        // Use this for initialization
        void Start()
        {

            pSys = GetComponentInChildren<ParticleSystem>();
            StartCoroutine("EmitParticles");
        }


        IEnumerator EmitParticles()
        {
            yield return new WaitForEndOfFrame();

            while (true)
            {
                //derived from Mathf.Deg2rad
                float rot = (transform.eulerAngles.y + modRotation) * Mathf.Deg2Rad;

                //rotation property in Particle system renders wrong rotation, so use startRotation
                pSys.startRotation = rot;
                pSys.Emit(1);

                yield return new WaitForSeconds(0.2f);
            }
        }


    }
}
