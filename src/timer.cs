using UnityEngine;
using UnityEngine.UI;
public class timer : MonoBehaviour
{
    public Text scoreText;
    public float time;

    // Update is called once per frame
    void Update()
    {
        time = time + 1;
        scoreText.text = "Score: " + time;
    }
}
