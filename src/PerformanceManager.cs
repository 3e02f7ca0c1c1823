/*
 * Declares a component type that adds no fields or behaviour of its own.
 */
using UnityEngine;

namespace Resource.LIBRO_F.AI_TORVARA_MOD1_LABERINTO_OCULAR.Scripts
{
    public class PerformanceManager : MonoBehaviour
    {
    }
}
