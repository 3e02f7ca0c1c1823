/*
 * Plays clips from an Inspector-filled array by index through the AudioSource on the same object.
 */
using UnityEngine;

namespace Audio
{
    public class MainAudios : MonoBehaviour
    {
        [Header("Audios del recurso")]

        [SerializeField]

        private AudioClip[] _audios;

        private AudioSource _audioSource;

        public AudioClip[] Audios { get { return _audios; } }


        void Awake()
        {
            _audioSource = GetComponent<AudioSource>();
        }

        public void PlayMainAudio(int index)
        {
            // PlayOneShot layers over sounds already playing, and an index outside the array
            // throws.
            _audioSource.PlayOneShot(_audios[index]);
        }
    }
}
