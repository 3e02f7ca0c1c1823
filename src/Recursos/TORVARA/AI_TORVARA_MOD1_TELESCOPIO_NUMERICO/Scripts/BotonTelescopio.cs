/*
 * While a UI button is held down, this turns the telescope every frame with a fixed axis value.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Recursos.TORVARA.AI_TORVARA_MOD1_TELESCOPIO_NUMERICO.Scripts
{
    public class BotonTelescopio : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        bool op = false;
        [SerializeField]
        Telescope _telescope;
        public int axis;
        void Update()
        {
            if (op)
            {
                _telescope.MoverPersonaje(axis);
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            op = true;
        }
        public void OnPointerUp(PointerEventData eventData)
        {
            op = false;
        }
    }
}
