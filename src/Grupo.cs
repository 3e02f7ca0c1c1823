/*
 * Empty component: adding it gives an object no state or behaviour.
 */
using UnityEngine;

public class Grupo : MonoBehaviour
{
}
