/*
 * Aims a ray from the camera to pick a slot, and grades word objects that stay inside this
 * object's trigger. A hit on any collider whose name contains Espacio marks its Words as selected
 * and moves the parent's fourth child over the slot.
 */
using UnityEngine;
using Recursos.TORVARA.MODULO_2.AI_TORVARA3_MOD2_BUSQUEDA_ACELERADA_PALABRAS.Scripts3D;

public class CubeCollider : MonoBehaviour
{
    [SerializeField]
    private ActivityManager _activityManager;

    public float Range;
    public Camera _Camera;
    GameObject cube;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;
        if(Physics.Raycast(_Camera.transform.position, _Camera.transform.forward, out hit, Range))
        {
            if (hit.collider.name.Contains("Espacio"))
            {
                cube = hit.collider.gameObject.transform.parent.GetChild(3).gameObject;
                hit.transform.GetComponent<Words>().seleccionado = true;
                // Only x and z follow the hit; the cube keeps its own height.
                cube.transform.position = new Vector3(hit.transform.position.x, cube.transform.position.y, hit.transform.position.z);
            }
        }
    }


    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Respuesta" && other.gameObject.GetComponent<Words>().activado)
        {
            // Clearing activado first makes each word grade only once, even though OnTriggerStay
            // fires on every physics step while it overlaps.
            other.gameObject.GetComponent<Words>().activado = false;
            _activityManager.calificar(other, true);


        }if (other.gameObject.tag == "Incorrecta" && other.gameObject.GetComponent<Words>().activado) {
            other.gameObject.GetComponent<Words>().activado = false;
            _activityManager.calificar(other, false);
        }


    }

    //Para poder ver del lado del pc los rayos
    private void OnDrawGizmos()
    {
        // Draws the ray in the editor view, out to the same Range the raycast uses.
        Gizmos.color = Color.magenta;
        Gizmos.DrawRay(_Camera.transform.position, _Camera.transform.forward* Range);
    }
}
