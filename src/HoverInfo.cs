/*
 * Keeps the game paused through mainController while this object's audio clip plays, then resumes
 * and deactivates itself. This works because Update and audio playback keep running when
 * Time.timeScale is 0.
 */
using UnityEngine;

public class HoverInfo : MonoBehaviour
{
    [SerializeField] private mainController _activityMaganer;
    private AudioSource _audioSource;
    private float timeAudio;
    private float Duration;
    // Start is called before the first frame update
    void Start()
    {
        _audioSource = gameObject.GetComponent<AudioSource>();
        
        Duration = _audioSource.clip.length;
    }

    // Update is called once per frame
    void Update()
    {
        timeAudio = _audioSource.time;
        
        // Resuming needs the playback time to equal the clip length exactly; on every other frame
        // Pause is called again.
        if (Duration == timeAudio)
        {
            Debug.Log("si");
            _activityMaganer.Resume();
            gameObject.SetActive(false);

        }
        else
        {
            _activityMaganer.Pause();
        }
    }
}
