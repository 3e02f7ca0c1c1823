/*
 * funcionprueba always activates cerrar. It also sets canvas.bandera to true if the flag was
 * false.
 */
using UnityEngine;

public class AnimationScript : MonoBehaviour
{
    public int rep;
    [SerializeField]
    private Script_canvas canvas;
    public GameObject cerrar;

    public void funcionprueba()
    {
        if (canvas.bandera == false)
        {
            cerrar.active = true;
            canvas.bandera = true;
        }
        else
        {
            cerrar.active = true;
        }
    }

}
