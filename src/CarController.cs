/*
 * Drives a four-wheel car from input axes on each physics step: the front wheel colliders steer,
 * the rear ones get motor torque up to a speed cap, and all four brake. Update then copies each
 * collider's pose onto its visible wheel mesh and swaps the engine and reverse sounds on the arrow
 * keys. The Animator and sounds depend on child order: child 0 holds the reverse AudioSource and
 * child 1 the Animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Recursos.TORVARA.MODULO_2.AI_TORVARA3_MOD2_BUSQUEDA_ACELERADA_PALABRAS.Scripts3D;

public class CarController : MonoBehaviour
{

    public WheelCollider _WheelFL;
    public WheelCollider _WheelFR;
    public WheelCollider _WheelBL;
    public WheelCollider _WheelBR;

    public GameObject _FL;
    public GameObject _FR;
    public GameObject _BL;
    public GameObject _BR;


    public float _currentSpeed;

    private float _forward;
    private float _turn;
    private float _brake;

    private float inputHorizontal;
    private float inputVertical;

    private Rigidbody _rb;
    [SerializeField] private ActivityManager _activityManager;


    public float _topSpeed = 250.0f;
    public float _maxTorque = 200;
    public float _maxSteerAngle = 45;
    public float _maxBrakeTorque = 2200;


    public string horizontalAxis = "Horizontal";
    public string verticalAxis = "Vertical";


    private bool _freno = true;

    // Start is called before the first frame update
    void Start()
    {
        print("corr2D" + PlayerPrefs.GetInt("correctas") + "inten2D" + PlayerPrefs.GetInt("intentos"));
        _rb = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        // The Vertical and Horizontal reads are replaced below by SimpleInput values; only the
        // Jump axis read, used for braking, is kept.
        _forward = Input.GetAxis("Vertical");

        _turn = Input.GetAxis("Horizontal");


        _brake = Input.GetAxis("Jump");

        //Conducción y Dirección pc
        _turn = SimpleInput.GetAxis(horizontalAxis);
        _forward = SimpleInput.GetAxis(verticalAxis);

        _WheelFL.steerAngle = _maxSteerAngle * _turn;
        _WheelFR.steerAngle = _maxSteerAngle * _turn;

        // Rear-left wheel speed from its radius and rpm; for example, radius 0.5 and 100 rpm give
        // 6 × 0.5 × 100 × 60 / 1000 = 18. Reversing makes rpm negative, so the value drops below
        // zero.
        _currentSpeed = 6 * _WheelBL.radius * _WheelBL.rpm * 60 / 1000;


        // Negative speeds always pass this check, so torque is never capped while reversing.
        if (_currentSpeed < _topSpeed)
        {
            // Torque is the negated input: full forward input 1 with _maxTorque 200 gives -200 on
            // each rear wheel.
            _WheelBL.motorTorque = (_maxTorque * (-1 * _forward));
            _WheelBR.motorTorque = (_maxTorque * (-1 * _forward));
        }
        else
        {
            _WheelBL.motorTorque = 0;
            _WheelBR.motorTorque = 0;
        }


        // Brake torque scales with the Jump axis, from 0 up to _maxBrakeTorque, on all four
        // wheels.
        _WheelBL.brakeTorque = _maxBrakeTorque * _brake;
        _WheelBR.brakeTorque = _maxBrakeTorque * _brake;
        _WheelFL.brakeTorque = _maxBrakeTorque * _brake;
        _WheelFR.brakeTorque = _maxBrakeTorque * _brake;

        // With no throttle the child 1 Animator is switched off. Pressing forward re-enables it
        // and starts the engine sound only if that sound is not already playing. Reverse swaps to
        // child 0's sound only while the engine sound is playing.
        if (_forward == 0)
        {
            transform.GetChild(1).GetComponent<Animator>().enabled = false;
        }
        if (_forward > 0 && GetComponent<AudioSource>().isPlaying == false)
        {
            transform.GetChild(1).GetComponent<Animator>().enabled = true;
            transform.GetChild(1).GetComponent<Animator>().Play("Mov_Acelerar");
            gameObject.GetComponent<AudioSource>().Play();
        }
        else if (_forward < 0 && GetComponent<AudioSource>().isPlaying == true && transform.GetChild(0).GetComponent<AudioSource>().isPlaying == false) { 
        
            transform.GetChild(1).GetComponent<Animator>().enabled = true;
            transform.GetChild(1).GetComponent<Animator>().Play("Mov_Reversa");
            gameObject.GetComponent<AudioSource>().Stop();
            transform.GetChild(0).GetComponent<AudioSource>().Play();

         }

    }

    IEnumerator Sounds()
    {
        yield return new WaitForSeconds(2);
        _freno = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Done in Update so the visible meshes follow the wheel colliders' simulated positions and
        // rotations on every rendered frame.
        _WheelFL.GetWorldPose(out Vector3 modelposition, out Quaternion modelrotation);
        _FL.transform.position = modelposition;
        _FL.transform.rotation = modelrotation;

        _WheelBL.GetWorldPose(out Vector3 modelposition2, out Quaternion modelrotation2);
        _BL.transform.position = modelposition2;
        _BL.transform.rotation = modelrotation2;

        _WheelFR.GetWorldPose(out Vector3 modelposition3, out Quaternion modelrotation3);
        _FR.transform.position = modelposition3;
        _FR.transform.rotation = modelrotation3;

        _WheelBR.GetWorldPose(out Vector3 modelposition4, out Quaternion modelrotation4);
        _BR.transform.position = modelposition4;
        _BR.transform.rotation = modelrotation4;

        if (Input.GetKey(KeyCode.UpArrow) && GetComponent<AudioSource>().isPlaying == false)
        {
            gameObject.GetComponent<AudioSource>().Play();
        }

        if (Input.GetKey(KeyCode.DownArrow) && GetComponent<AudioSource>().isPlaying == true && transform.GetChild(0).GetComponent<AudioSource>().isPlaying == false)
        {
            gameObject.GetComponent<AudioSource>().Stop();
            transform.GetChild(0).GetComponent<AudioSource>().Play();
        }

    }
}
