/*
 * Holds the reading activity paused while this object's intro audio plays, then resumes it and
 * hides itself. Start reads the clip length once, and each Update checks whether the clip is
 * still playing.
 */
using UnityEngine;
using Recursos.TORVARA.MODULO_2.AI_TORVARA7_MOD2_LECTURA_MOVIMIENTO1.Scripts;

public class HoverMod2 : MonoBehaviour
{
    [SerializeField]
    private MainActivity _activityMaganer;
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
        if (!_audioSource.isPlaying)
        {
            Debug.Log("si");
            _activityMaganer.Resume();
            gameObject.SetActive(false);
        }
        else
        {
            // Pause is called on every frame until the clip has stopped playing.
            _activityMaganer.Pause();
        }
    }
}
