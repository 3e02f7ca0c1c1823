/*
 * Each frame, ties the canvas render mode and camera following to whether the navigation element
 * at index 12 is active: when it is, the canvas renders in world space, CameraFollowPlayer is
 * enabled and four camera descendants are shown; otherwise the canvas returns to screen-space
 * overlay, following stops and the same four are hidden.
 */
using UnityEngine;

public class CanvasScript : MonoBehaviour
{
    /// <summary>
    /// Must hold at least 13 entries, since Update reads index 12 every frame.
    /// </summary>
    public GameObject[] elementosNavegacion;


    [SerializeField]
    private Camera _camera;



    // Start is called before the first frame update
    void Start()
    {



    }

    void Update()
    {
        if (elementosNavegacion[12].active)
        {
            gameObject.GetComponent<Canvas>().renderMode = RenderMode.WorldSpace;
            _camera.gameObject.GetComponent<CameraFollowPlayer>().enabled = true;
            _camera.gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.active = true;
            _camera.gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.active = true;
            _camera.gameObject.transform.GetChild(1).gameObject.active = true;
            _camera.gameObject.transform.GetChild(2).gameObject.active = true;
        }
        else
        {
            gameObject.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
            _camera.gameObject.GetComponent<CameraFollowPlayer>().enabled = false;
            _camera.gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.active = false;
            _camera.gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.active = false;
            _camera.gameObject.transform.GetChild(1).gameObject.active = false;
            _camera.gameObject.transform.GetChild(2).gameObject.active = false;
        }
    }

}
