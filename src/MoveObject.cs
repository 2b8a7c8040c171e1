/*
 * Coroutine helpers that move and rotate a Transform over time, to be started with StartCoroutine
 * through the shared use instance. Each motion advances a 0-to-1 parameter by deltaTime and yields
 * once per frame until that parameter reaches 1.
 */
using UnityEngine;
using System.Collections;

public class MoveObject : MonoBehaviour {
    public enum MoveType {
        Time,
        Speed
    }
    public static MoveObject use = null;
    /// <summary>
    /// The first instance to wake claims use; later ones only warn and leave use pointing at the
    /// first.
    /// </summary>
    void Awake() {
        if (use) {
            Debug.LogWarning("Only one instance of the MoveObject script in a scene is allowed");
            return;
        }
        use = this;
    }
    /// <summary>
    /// Moves to an absolute position; yielding the inner enumerator makes this coroutine wait until
    /// that movement ends.
    /// </summary>
    public IEnumerator TranslateTo(Transform thisTransform, Vector3 endPos, float value, MoveType moveType) {
        yield return Translation(thisTransform, thisTransform.position, endPos, value, moveType);
    }
    /// <summary>
    /// Here endPos is an offset added to the current position.
    /// </summary>
    public IEnumerator Translation(Transform thisTransform, Vector3 endPos, float value, MoveType moveType) {
        yield return Translation(thisTransform, thisTransform.position, thisTransform.position + endPos, value, moveType);
    }
    public IEnumerator Translation(Transform thisTransform, Vector3 startPos, Vector3 endPos, float value, MoveType moveType) {
        // In Time mode value is a duration, so 2 gives a rate of 0.5 and the move takes about 2
        // seconds. In Speed mode value is units per second, so 10 units at 5 also gives a rate of
        // 0.5.
        float rate = moveType == MoveType.Time ? 1 / value : 1 / Vector3.Distance(startPos, endPos) * value;
        float t = 0;
        while (t < 1) {
            t += Time.deltaTime * rate;
            // SmoothStep eases the start and end and clamps t, so the last frame lands exactly on
            // endPos even when t passes 1.
            thisTransform.position = Vector3.Lerp(startPos, endPos, Mathf.SmoothStep(0, 1, t));
            yield return null;
        }
    }
    public IEnumerator Rotation(Transform thisTransform, Vector3 degrees, float time) {
        Quaternion startRotation = thisTransform.rotation;
        // Multiplying on the right applies degrees in the object's local axes, relative to its
        // current rotation; Slerp clamps t, so the rotation ends exactly at endRotation.
        Quaternion endRotation = thisTransform.rotation * Quaternion.Euler(degrees);
        float rate = 1 / time;
        float t = 0;
        while (t < 1) {
            t += Time.deltaTime * rate;
            thisTransform.rotation = Quaternion.Slerp(startRotation, endRotation, t);
            yield return null;
        }
    }
}
