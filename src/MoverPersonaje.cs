/*
 * Moves the character along x while a BotonMovimiento is held: Mover sets its Rigidbody2D's x
 * velocity to axis * speed, and Stop sets it back to 0.
 */
using UnityEngine;

namespace Recursos.TORVARA.AI_TORVARA_MOD1_ALIMENTAR_EL_OJO.Scripts
{
    public class MoverPersonaje : MonoBehaviour
    {
        public float speed = 5.0f;

        public void Mover(int axis)
        {
            Rigidbody2D body = GetComponent<Rigidbody2D>();
            body.velocity = new Vector2(axis * speed, body.velocity.y);
        }

        public void Stop()
        {
            Rigidbody2D body = GetComponent<Rigidbody2D>();
            body.velocity = new Vector2(0, body.velocity.y);
        }
    }
}
