/*
 * Makes a word text gradeable once, by click or tap, only while it overlaps an object tagged
 * REGLETA. Trigger contact makes it active and orange, and leaving makes it inactive and black.
 * The first click while active reports isTrue to _mainActivity and locks the word green for
 * correct or red for wrong.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Misc;
using Recursos.TORVARA.MODULO_2.AI_TORVARA3_MOD2_BUSQUEDA_ACELERADA_PALABRAS.Scripts3D;


    public class Palabra_3D : MonoBehaviour, IPointerDownHandler
    {
        public bool isTrue;
        public bool active;
        public bool seleccionado;
        Transform child;

        [SerializeField]
        private ActiviManager_2D _mainActivity;

        public void OnPointerDown(PointerEventData eventData)
        {
            // Child 0 must hold the Text whose colour marks the word's state.
            child = gameObject.transform.GetChild(0);
            if (!seleccionado)
            {
                if (isTrue && active)
                {
                    _mainActivity.Calificar(isTrue);
                    active = false;
                    seleccionado = true;
                    ChangeColor(child, 2);

                }

                else if(seleccionado == false && active == true)
                {
                    // Reached for an active word whose isTrue is false, since the correct case is
                    // handled above.
                    _mainActivity.Calificar(isTrue);
                    active = false;
                    seleccionado = true;
                    ChangeColor(child, 3);
                }
            }
                
        }

        private void OnTriggerStay2D(Collider2D other)
        {
            child = gameObject.transform.GetChild(0);
            if (!seleccionado)
            {
                if (other.gameObject.CompareTag(TAGS.REGLETA))
                {
                    active = true;
                    ChangeColor(child, 0);

                }
                else
                {
                    // Overlapping anything not tagged REGLETA turns the word off again without
                    // changing its colour.
                    active = false;
                }
            }
        }
        private void OnTriggerExit2D(Collider2D other)
        {
            child = gameObject.transform.GetChild(0);
            if (seleccionado == false)
            {
                active = false;
                ChangeColor(child, 1);
                

            }
                
        }
        /// <summary>
        /// id selects the colour: 0 orange for active, 1 black for idle, 2 green for correct, 3 red
        /// for wrong; any other id leaves the colour unchanged.
        /// </summary>
        public void ChangeColor(Transform child, int id)
        {
            if(id == 0)
            {
                child.GetComponent<Text>().color = new Color32(255, 121, 0, 255);
            }
            if (id == 1)
            {
                child.GetComponent<Text>().color = new Color(0, 0, 0, 255);
            }
            if (id == 2)
            {
                child.GetComponent<Text>().color = new Color32(114, 187, 0, 255);
            }
            if (id == 3)
            {
                child.GetComponent<Text>().color = new Color(255, 0, 0, 255);
            }



        }

    }
