/*
 * Holds the telescope activity paused while this object's intro audio plays, then resumes it and
 * hides itself. Start reads the clip length once, and each Update checks whether the clip is
 * still playing.
 */
using UnityEngine;
using Recursos.TORVARA.AI_TORVARA_MOD1_TELESCOPIO_NUMERICO.Scripts;

public class HoverGround : MonoBehaviour
{
    [SerializeField]
    private mainController _activityMaganer;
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
        if(!_audioSource.isPlaying)
        {
            Debug.Log("si");
            _activityMaganer.Resume();
            gameObject.SetActive(false);
            
        }
        else
        {
            // Pause is called on every frame until the clip has stopped playing, not just once.
            _activityMaganer.Pause();
        }
    }
}
