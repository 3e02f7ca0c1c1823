using UnityEngine;

public class AnimationPalabra : MonoBehaviour
{
    private AudioSource _audioSource;

    private Animator _animator;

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
        if (_audioSource.isPlaying)
        {
            gameObject.GetComponent<Animator>().enabled = false;
        }
        else
        {
            gameObject.GetComponent<Animator>().enabled = true;
        }
    }
}
