/*
 * Orbits the camera around _target. Mouse movement builds up into pitch (y) and yaw (x) angles,
 * and the camera is placed _distance units back from the target along the rotated forward axis,
 * facing along that axis.
 */
using UnityEngine;

public class ObirtalCamera : MonoBehaviour
{
    public Transform _target;
    Vector2 _input;
    public float _speed = 8f;
    public float _distance =3f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        _input += new Vector2(Input.GetAxis("Mouse X") * _speed, Input.GetAxis("Mouse Y") * _speed);
        Quaternion rotation = Quaternion.Euler(_input.y, _input.x, 0);

        Vector3 position = _target.position - (rotation * Vector3.forward * _distance);

        transform.localRotation = rotation;
        transform.localPosition = position;
    }
}
