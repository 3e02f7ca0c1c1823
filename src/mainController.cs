/*
 * Pauses and resumes the game by setting Time.timeScale to 0 or 1, which stops or restores scaled
 * time for physics, animation and deltaTime.
 */
using UnityEngine;

public class mainController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Pause()
    {
        Debug.Log("pause");
        Time.timeScale = 0;
    }

    public void Resume()
    {
        Debug.Log("resume");
        Time.timeScale = 1;
    }
}
