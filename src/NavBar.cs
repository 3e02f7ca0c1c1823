/*
 * Declares a component type with no fields or methods of its own.
 */
using UnityEngine;

namespace Navegation
{
    public class NavBar : MonoBehaviour
    {
    }
}
