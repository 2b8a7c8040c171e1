/*
 * Removes its GameObject a set time after it wakes, since Awake schedules DestroyNow to run
 * m_TimeOut seconds later.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectDestructor : MonoBehaviour
    {
        [SerializeField] private bool m_DetachChildren;
        [SerializeField] private float m_TimeOut = 1.0f; // after that long, the gameobject is removed from the scene


        private void Awake()
        {
            Invoke("DestroyNow", m_TimeOut);
        }


        private void DestroyNow()
        {
            // Children are unparented first when set, so they stay in the scene after this object
            // goes.
            if (m_DetachChildren)
            {
                transform.DetachChildren();
            }
            DestroyObject(gameObject);
        }
    }
}
