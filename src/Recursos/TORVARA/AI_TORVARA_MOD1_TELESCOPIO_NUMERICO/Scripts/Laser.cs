/*
 * Passes 2D trigger contacts from the laser to objects tagged as stars. While a star stays inside,
 * its OnStay runs on every physics step, and when it leaves, its IsInside is set to true.
 */
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Misc;
using UnityEngine;

namespace Recursos.TORVARA.AI_TORVARA_MOD1_TELESCOPIO_NUMERICO.Scripts
{    
    public class Laser : MonoBehaviour
    {
        void OnTriggerStay2D(Collider2D other)
        {
            if (other.gameObject.CompareTag(TAGS.ESTRELLA))
            {
                other.gameObject.GetComponent<Estrella>().OnStay();
            }
        }

        private void OnTriggerExit2D(Collider2D other)
        {
            if (other.gameObject.CompareTag(TAGS.ESTRELLA))
            {
                other.gameObject.GetComponent<Estrella>().IsInside = true;
            }
        }
    }
}
