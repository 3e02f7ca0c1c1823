/*
 * Declares a component type in the global namespace with no members of its own.
 */
using UnityEngine;

public class OBJETO : MonoBehaviour
{
}
