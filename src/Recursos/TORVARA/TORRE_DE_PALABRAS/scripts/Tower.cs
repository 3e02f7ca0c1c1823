/*
 * Spins the tower about its local y axis at speed degrees per second. Each call turns it by one
 * frame's worth: positive for axis 1, negative for any other value.
 */
using UnityEngine;

namespace Recursos.TORVARA.TORRE_DE_PALABRAS.scripts
{
    public class Tower : MonoBehaviour
    {
        BoxCollider[] _colliders;
        public float speed = 50.0f;


        public void RotationPiece(float axis)
        {           
            if (axis == 1)
            {
                transform.Rotate(0, speed * Time.deltaTime, 0);         
            }
            else
            {
                transform.Rotate(0, -speed * Time.deltaTime, 0);
            }
            
        }
    }
}
