/*
 * Lands the parent Player after a climb: while inside a "Ground" trigger it sets ActiveClimb and
 * grounded, clears subiendo, then deactivates its own object; Player.Movement reactivates its down
 * child while subiendo is set.
 */
using Recursos.TORVARA.MODULO_2.AI_TORVARA10_MOD2_ORDEN_LOGICO.Scripts;
using UnityEngine;

public class Down : MonoBehaviour
{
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
        if (other.gameObject.tag == "Ground")
        {

            gameObject.transform.parent.gameObject.GetComponent<Player>().ActiveClimb = true;
            gameObject.transform.parent.gameObject.GetComponent<Player>().subiendo = false;
            gameObject.transform.parent.gameObject.GetComponent<Player>().grounded = true;
            gameObject.active = false;
            

        }


    }

    
    /// <summary>
    /// Up turns "Ground2" colliders into triggers on contact; leaving one makes it solid and retags
    /// it "Ground", so later contacts take the landing path, and halts the player.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Ground2")
        {
            other.gameObject.GetComponent<BoxCollider2D>().isTrigger = false;
            gameObject.transform.parent.gameObject.GetComponent<Player>().subiendo = false;
            gameObject.transform.parent.gameObject.GetComponent<Player>().grounded = true;
            gameObject.transform.parent.gameObject.GetComponent<Player>().myBody.velocity *= 0;
            other.gameObject.tag = "Ground";
        }


    }



}
