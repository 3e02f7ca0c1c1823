/*
 * Pauses the ActivityManager on every frame while this popup's audio clip plays. On the first frame
 * after the clip has stopped playing, it resumes the activity and hides itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class popup : MonoBehaviour
{
    AudioSource _audioSource;
    [SerializeField]
    mainController _activityMaganer;
    float timeAudio;
    float Duration;

    // Start is called before the first frame update.
    void Start()
    {
        _audioSource= this.gameObject.GetComponent<AudioSource>();
        // The length is read only once, so the AudioSource must already have a clip when Start
        // runs.
        Duration = _audioSource.clip.length;

    }

    // Update is called once per frame
    void Update()
    {
        timeAudio = _audioSource.time;
        // The playback time reads 0 once the clip has ended, so the end is told by isPlaying.
        if (!_audioSource.isPlaying)
        {
            print("si");
            _activityMaganer.Resume();
            // Deactivating the object stops Update, so Pause is not called again until the popup
            // is re-enabled.
            this.gameObject.SetActive(false);
        }
        else
        {
            _activityMaganer.Pause();
        }
    }
}
