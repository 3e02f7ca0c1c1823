/*
 * Pauses the game by setting Time.timeScale to 0 while this object's AudioSource plays. Once
 * playback ends, it restores a time scale of 1 and deactivates the object.
 */
using UnityEngine;

public class Hover : MonoBehaviour
{

    private AudioSource _audioSource;

    private float timeAudio;

    private float Duration;

	// Use this for initialization
	void Start ()
    {
        // Needs an AudioSource with a clip assigned, since Start reads clip.length.
        _audioSource = this.gameObject.GetComponent<AudioSource>();
        Duration = _audioSource.clip.length;
    }
	
	// Update is called once per frame
	void Update ()
    {
        timeAudio = _audioSource.time;

        if (!_audioSource.isPlaying)
        {


            Debug.Log("si");
           
            Time.timeScale = 1;
            this.gameObject.SetActive(false);
        }
        else
        {

            Time.timeScale = 0;
        }
            
    }
}
