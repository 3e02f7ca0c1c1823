/*
 * Makes a word image clickable once. A pointer press while activado swaps in the answer sprite and
 * reports esCorrecta to Manager_Warrior, which can later reset the word.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Recursos.TORVARA.MODULO_3.AI_TORVARA6_MOD3_EXPRESIONES_FRAGMENTADAS.Scripts
{
    public class Palabras_script : MonoBehaviour, IPointerDownHandler
    {

        public bool activado;
        public bool esCorrecta;

        public Sprite respuesta;
        public Sprite imagenOriginal;
        [SerializeField]Manager_Warrior _managerWarrior;

        void Start ()
        {
            // Cached so Manager_Warrior.RestablecerTodo can restore the starting sprite.
            imagenOriginal = gameObject.GetComponent<Image>().sprite;
        }
        

        void Update ()
        {
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (activado == true)
            {
                // Cleared before grading, so repeat clicks on the same word are ignored until a
                // reset.
                activado = false;
                if (esCorrecta == true)
                {
                    gameObject.GetComponent<Image>().sprite = respuesta;
                }
                else
                {
                    gameObject.GetComponent<Image>().sprite = respuesta;
                }
                _managerWarrior.calificarPalabra(esCorrecta);
            }
           
        }
    }
}
