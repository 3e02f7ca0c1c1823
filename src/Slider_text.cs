/*
 * Defines a component whose Start and Update methods do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slider_text : MonoBehaviour

{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
