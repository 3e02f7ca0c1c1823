/*
 * Blocks use of the word tower while this object's intro audio plays. On every frame it collects
 * the tower's Pieces. While the clip plays, it stays active and sets enablePiece false on each
 * piece. Once the clip has stopped playing, it hides itself and enables every piece.
 */
using UnityEngine;

namespace Recursos.TORVARA.TORRE_DE_PALABRAS.scripts
{
    public class Hover_Ground : MonoBehaviour
    {
        [SerializeField]
        private Tower _tower;
        Pieces[] _pieces;
        private AudioSource _audioSource;
        private float duration;
        private float actualTime;

        // Start is called before the first frame update
        void Start()
        {
            _audioSource = gameObject.GetComponent<AudioSource>();
            duration = _audioSource.clip.length;
        }

        // Update is called once per frame
        void Update()
        {
            _pieces = _tower.GetComponentsInChildren<Pieces>();
            actualTime = _audioSource.time;

            if (!_audioSource.isPlaying)
            {
                // Deactivating first still lets this frame's loop run to the end. After that,
                // Update no longer runs.
                gameObject.SetActive(false);
                foreach (Pieces piece in _pieces)
                {
                    piece.enablePiece = true;
                }
            }
            else
            {
                gameObject.SetActive(true);

                foreach (Pieces piece in _pieces)
                {
                    piece.enablePiece = false;
                }
            }
        }
    }
}
