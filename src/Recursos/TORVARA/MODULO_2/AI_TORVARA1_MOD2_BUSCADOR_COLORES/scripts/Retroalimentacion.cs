/*
 * Shows feedback for an answer: changeImage picks respuesta1 with audio 11 for true, or respuesta2
 * with audio 12 for false, sets the sprite on this object's Image and plays the clip through its
 * AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;
using Audio;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA1_MOD2_BUSCADOR_COLORES.scripts
{
    public class Retroalimentacion : MonoBehaviour
    {
        public Sprite respuesta1;
        public Sprite respuesta2;
        private Image imagenActual;
        [SerializeField]
        private MainAudios _ownAudios;
        // Start is called before the first frame update
       

        void Start()
        {

        }

        public void changeImage(bool respuesta)
        {
                        if (respuesta)
            {
                gameObject.GetComponent<Image>().sprite = respuesta1;
                // _ownAudios.Audios must hold at least 13 clips for index 12 to exist.
                gameObject.GetComponent<AudioSource>().clip = _ownAudios.Audios[11];
                gameObject.GetComponent<AudioSource>().Play();
            }
            else
            {
                gameObject.GetComponent<Image>().sprite = respuesta2;
                gameObject.GetComponent<AudioSource>().clip = _ownAudios.Audios[12];
                gameObject.GetComponent<AudioSource>().Play();
            }
        }

    }
}
