/*
 * A star of the telescope activity. While the laser stays on it, OnStay holds it still so it can
 * be read; Laser sets IsInside when the beam leaves it.
 */
using UnityEngine;

namespace Recursos.TORVARA.AI_TORVARA_MOD1_TELESCOPIO_NUMERICO.Scripts
{
    public class Estrella : MonoBehaviour
    {
        public bool IsInside;

        public void OnStay()
        {
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        }
    }
}
