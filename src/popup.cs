/*
 * Pauses the ActivityManager on every frame while this popup's audio clip plays. On the frame when
 * the playback position reaches the clip length, it resumes the activity and hides itself.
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
        // This is an exact float comparison, so the resume branch runs only on a frame where time
        // equals the length exactly.
        if (Duration==timeAudio)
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
