/*
 * Keeps a camera at a set distance behind a target and a set height above it, always facing the
 * target. Each frame it eases the camera's yaw and height toward the target's, and it skips the
 * frame when no target is set.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    [SerializeField]
    private Transform target;
    [SerializeField]
    private float rotationDamping;
    [SerializeField]
    private float heightDamping;
    [SerializeField]
    private float distance = 10.0f;
    [SerializeField]
    private float height = 5.0f;

    void Start()
    {
    }
    /// <summary>
    /// Orbits 10 degrees per second around the target's vertical axis. LateUpdate then eases the
    /// yaw back toward the target's heading.
    /// </summary>
    public void RotateCamera()
    {
        transform.RotateAround(target.transform.position, Vector3.up, Time.deltaTime * 10.0f);
    }
    /// <summary>
    /// Runs after all Update calls, so it follows the target's final position for the frame.
    /// </summary>
    void LateUpdate()
    {
        if (!target) return;
        // Calculate the current rotation angles

        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // The height set below replaces this step's y value, so only the x-z offset is kept.
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height of the camera
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

        // Always look at the target
        transform.LookAt(target);
    }
}
