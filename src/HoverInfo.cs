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
        
        // Resumes once the clip has stopped playing; until then Pause is called on every frame.
        if (!_audioSource.isPlaying)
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
