/*
 * Trigger handler on a child of the Player: it enables climbing while inside a "stair" trigger and
 * disables it on exit, sends an active "RepuestaOracion" answer to ActivityManager_Orden for
 * grading, and turns "Ground2" colliders into triggers on contact so the player can pass through
 * them.
 */
using Recursos.TORVARA.MODULO_2.AI_TORVARA10_MOD2_ORDEN_LOGICO.Scripts;
using UnityEngine;

public class Up : MonoBehaviour
{
    [SerializeField]
    private ActivityManager_Orden _activityManager;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "stair")
        {

            gameObject.transform.parent.gameObject.GetComponent<Player>().ActiveClimb = true;


        }
        if (other.gameObject.tag == "RepuestaOracion")
        {
            // activo is cleared before grading so a stay lasting many frames grades the answer
            // only once.
            if (other.gameObject.GetComponent<SentenceAnswer>().activo == true)
            {
                
                other.gameObject.GetComponent<SentenceAnswer>().activo = false;
                _activityManager.calificarOracion(other.gameObject);
            }
        }

    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ground2")
        {
            other.gameObject.GetComponent<BoxCollider2D>().isTrigger = true;
        }
    }


    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "stair")
        {

            gameObject.transform.parent.gameObject.GetComponent<Player>().ActiveClimb = false;


        }

    }



}
