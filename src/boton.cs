/*
 * Turns the word tower while a UI button is held. Pointer down sets op, so Update calls
 * Tower.RotationPiece with this button's axis on every frame, and pointer up clears op. Both
 * events also switch every Rigidbody under the tower between a kinematic, locked state and free
 * physics.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Recursos.TORVARA.TORRE_DE_PALABRAS.scripts;

public class boton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    bool op;
    public float axis;
    [SerializeField]
     Tower _tower;
    Rigidbody[] _rigidbody;
    Transform[] _transforms;
    // Start is called before the first frame update
    void Start()
    {
                               
    }

    // Update is called once per frame
    void Update()
    {
        if(op==true)
        {
            _tower.RotationPiece(axis);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        op = true;
        isKinematic(op);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        op = false;
        isKinematic(op);
    }

    /// <summary>
    /// Gets the tower's child Rigidbodies again on every call. On release, each one loses its
    /// angular velocity and all its constraints. While the button is held, x and z position and x
    /// and y rotation are frozen, leaving only the y spin.
    /// </summary>
    public void isKinematic(bool op)
    {
        _rigidbody = _tower.gameObject.GetComponentsInChildren<Rigidbody>();

        foreach (Rigidbody rigidbody in _rigidbody)
        {
            rigidbody.isKinematic = op;

            if(op==false)
            {
                rigidbody.angularVelocity = Vector3.zero;                
                rigidbody.constraints = RigidbodyConstraints.None;                
            }
            else
            {
                rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
            }
        }
    }

}
