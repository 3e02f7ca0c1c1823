/*
 * Turns the telescope around the z axis at turnSpeed degrees per second. Each call turns it by one
 * frame's worth, so the caller must keep calling it on every frame of the turn.
 */
using UnityEngine;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Misc;

namespace Recursos.TORVARA.AI_TORVARA_MOD1_TELESCOPIO_NUMERICO.Scripts
{
    public class Telescope : MonoBehaviour
    {
        private float mouse;
        public float turnSpeed = 100.0f;

        public void MoverPersonaje(int axis)
        {
            // An axis of 1 gives a negative angle; any other value turns the opposite way.
            if(axis==1)
            {
                transform.Rotate(Vector3.forward, -turnSpeed * Time.deltaTime);
            }
            else
            {
                transform.Rotate(Vector3.forward, turnSpeed * Time.deltaTime);
            }            
        }
    }
}
