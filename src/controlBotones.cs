/*
 * Declares an empty component; it has no fields, methods or behaviour.
 */
using UnityEngine;

public class controlBotones : MonoBehaviour
{
}
