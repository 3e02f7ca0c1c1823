/*
 * Makes one on-screen number react to a ruler sliding over it and to a tap. While a collider
 * tagged as the ruler overlaps it, the number is active and highlighted. When the overlap ends, it
 * goes back to neutral. A tap on an active, unanswered number sends isTrue to
 * MainActivity.Calificar. The tap then locks the number in the right or wrong colour, so later
 * overlaps and taps change nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Misc;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA7_MOD2_LECTURA_MOVIMIENTO1.Scripts
{ 
    public class Numero : MonoBehaviour, IPointerDownHandler
    {
        /// <summary>
        /// isTrue marks the correct number. active holds only while the ruler overlaps.
        /// seleccionado turns true after the first graded tap, and nothing here clears it.
        /// </summary>
        public bool isTrue, active, seleccionado;
        private Transform child;

        [SerializeField]
        private MainActivity _mainActivity;

        // Start is called before the first frame update
        void Start()
        {
            
        }

        // Update is called once per frame
        void Update()
        {
            
        }
        public void OnPointerDown(PointerEventData eventData)
        {
            // The first child must carry the Text component that ChangeColor recolours.
            child = this.gameObject.transform.GetChild(0);
            // Needing active means a tap counts only while the ruler covers this number.
            // seleccionado stops a second tap from being graded again.
            if (!seleccionado && active)
            {
                if (isTrue)
                {
                    _mainActivity.Calificar(isTrue);
                    active = false;
                    seleccionado = true;                   
                    ChangeColor(child, 2);
                }
                else
                {
                    _mainActivity.Calificar(isTrue);
                    active = false;
                    seleccionado = true;
                    ChangeColor(child,3);
                }
            }
        }

        /// <summary>
        /// This runs every physics step during an overlap, so the highlight is reapplied until an
        /// answer locks the number.
        /// </summary>
        void OnTriggerStay2D(Collider2D other)
        {
            child = this.gameObject.transform.GetChild(0);
            if (!seleccionado)
            {
                if (other.gameObject.CompareTag(TAGS.REGLETA))
                {
                    active = true;
                    ChangeColor(child, 0);
                }
                else
                {
                    active = false;
                }
            }
        }

        void OnTriggerExit2D(Collider2D other)
        {
            child = this.gameObject.transform.GetChild(0);
            if (!seleccionado)
            {
                active = false;
                ChangeColor(child,1);
            }
        }
      
        /// <summary>
        /// Id 0 highlights, 1 resets to neutral, 2 marks a right answer and 3 a wrong one. Any
        /// other id leaves the colour as it is.
        /// </summary>
        public void ChangeColor(Transform child, int id)
        {

            if (id == 0)//seleccion
            {
                child.GetComponent<Text>().color = new Color32(255, 121, 0, 255);
            }
            if (id == 1)//neutro
            {
                child.GetComponent<Text>().color = new Color(0,0,0,255);
            }

            if (id == 2)//bien
            {              
                child.GetComponent<Text>().color = new Color32(114, 187, 0, 255);
            }

            if (id == 3)
            {
                child.GetComponent<Text>().color = new Color(255, 0, 0, 255);
            }
        }
    }   
}
