/*
 * Shows the lever pointing up, down or neutral by swapping this object's Image sprite each frame,
 * based on the sign of the joystick's vertical axis.
 */
using SimpleInputNamespace;
using UnityEngine;
using UnityEngine.UI;

public class palanca : MonoBehaviour
{
    [SerializeField] private Joystick _joystick;
    public Sprite up;
    public Sprite down;
    public Sprite neutro;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The three tests cover every value exactly once: 0.4 picks up, -0.2 picks down, and only
        // an exact 0 picks neutro. SetNativeSize resizes the Image to the new sprite's pixel size.
        if (_joystick.yAxis.value > 0)
        {
            gameObject.GetComponent<Image>().sprite = up;
            gameObject.GetComponent<Image>().SetNativeSize();
        }
        if (_joystick.yAxis.value < 0)
        {
            gameObject.GetComponent<Image>().sprite = down;
            gameObject.GetComponent<Image>().SetNativeSize();
        }
        if (_joystick.yAxis.value == 0)
        {
            gameObject.GetComponent<Image>().sprite = neutro;
            gameObject.GetComponent<Image>().SetNativeSize();
        }
    }
}
