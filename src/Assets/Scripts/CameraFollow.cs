/*
 * Keeps the camera at the offset from the target that it had at start, easing toward that point
 * each physics step instead of snapping to it.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target;
    Vector3 offset;
    public float smoothing = 5f;

    void Start ()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        offset = transform.position - target.position;
    }

    void FixedUpdate()
    {
        transform.position = new Vector3 (transform.position.x,transform.position.y, transform.position.z );
        Vector3 targetCamPos = target.position + offset;
        // The Lerp covers smoothing*deltaTime of the remaining gap per step; with a 0.02 step and
        // smoothing 5, that is 0.1 of it.
        transform.position = Vector3.Lerp (transform.position, targetCamPos, smoothing * Time.deltaTime);
    }

}
