/*
 * Moves the camera toward the target each LateUpdate, keeping its own z and clamping x and y
 * between minPosition and maxPosition. With Smoothing 0.1 it covers a tenth of the remaining gap
 * per frame.
 */
using UnityEngine;

public class CameraMov : MonoBehaviour
{
    public Transform target;

    public float Smoothing;

    public Vector2 maxPosition;
    public Vector2 minPosition;

	void Start ()
    {
		
	}
	

	void LateUpdate ()
    {
		if(transform.position != target.position)
        {
            Vector3 targetPos = new Vector3(target.position.x, target.position.y, transform.position.z);

            targetPos.x = Mathf.Clamp(targetPos.x, minPosition.x, maxPosition.x);
            targetPos.y = Mathf.Clamp(targetPos.y, minPosition.y, maxPosition.y);

            transform.position = Vector3.Lerp(transform.position, targetPos, Smoothing);
        }
	}
}
