/*
 * Carries only a public bandera flag; it has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class Script_canvas : MonoBehaviour
{
    public bool bandera;
}
