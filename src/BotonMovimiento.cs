/*
 * While a UI button is held down, this calls Mover every frame with a fixed axis value. On release
 * it calls Stop once.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Recursos.TORVARA.AI_TORVARA_MOD1_ALIMENTAR_EL_OJO.Scripts;

public class BotonMovimiento : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// This flag is set true on pointer down and false on pointer up.
    /// </summary>
    bool op = false;
    [SerializeField]
    MoverPersonaje _moverPersonaje;
    /// <summary>
    /// The value is passed unchanged to Mover, and its meaning is defined there.
    /// </summary>
    public int axis;
    void Update()
    {
        if (op)
        {
            _moverPersonaje.Mover(axis);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        op = true;
        Debug.Log(op);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        op = false;
        Debug.Log(op);
        // Stop runs only on release, after the per-frame Mover calls have ended.
        _moverPersonaje.Stop();

    }

}
