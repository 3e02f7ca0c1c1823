/*
 * Acts on stars that leave this object's 2D trigger. Any collider tagged as a star gets its
 * Rigidbody2D velocity set to one unit on both x and y. Start and Update are empty.
 */
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Misc;
using UnityEngine;

namespace Recursos.TORVARA.AI_TORVARA_MOD1_TELESCOPIO_NUMERICO.Scripts
{
    public class Techo : MonoBehaviour
    {
        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        private void OnTriggerExit2D(Collider2D other)
        {
            if (other.gameObject.CompareTag(TAGS.ESTRELLA))
            {
                other.gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.one;
            }
        }
    }

}
