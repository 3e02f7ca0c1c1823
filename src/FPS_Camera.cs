/*
 * Moves and turns the character every frame from four SimpleInput axes. The second horizontal axis
 * turns this transform about its vertical axis. The second vertical axis pitches only the camera.
 * The first pair moves the transform in its own local space. Activity_Manager_cueva disables this
 * component at the end, and pergamino re-enables it after a question.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Recursos.TORVARA.MODULO_2.AI_TORVARA11_MOD2_ENCRIPTADOS_DESCUBIERTOS.Scripts;

public class FPS_Camera : MonoBehaviour
{
    public Camera FPSCamera;
    public float horizontalSpeed;
    public float verticalSpeed;
    private float inputHorizontal;
    private float inputVertical;
    private float inputHorizontal2;
    private float inputVertical2;
    private float vm;
    private float hm;
    private float h;
    private float v;

    public string horizontalAxis = "Horizontal", verticalAxis = "Vertical", horizontalAxis2 = "Horizontal2", verticalAxis2 = "Vertical2", jumpButton = "Jump", horizontalAxisHead = "Horizontal", verticalAxisHead = "Vertical";


    [SerializeField]
    private Activity_Manager_cueva _activityManager;

    // Start is called before the first frame update
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
        

        h=SimpleInput.GetAxis(horizontalAxis);
        v = SimpleInput.GetAxis(verticalAxis);
        hm = SimpleInput.GetAxis(horizontalAxis2);
        vm = SimpleInput.GetAxis(verticalAxis2);
        transform.Rotate(0f,  hm, 0f);
        // Pitch goes to the camera alone, so the body stays level and movement follows only the
        // yaw.
        FPSCamera.transform.Rotate(-vm, 0f, 0f);
        // Translate works in local space, so v moves along the facing direction. At full input the
        // step is 0.1 units per frame, which is 6 units per second at 60 frames.
        transform.Translate(h * 0.1f, 0f, v * 0.1f);
    } 
    
}
