/*
 * While the player is outside its trigger, steers a NavMeshAgent toward jugador every frame. While
 * the player is inside, it puts the rock back at its starting position and vibrates the device
 * each frame. Trigger enter and exit on the "Player" tag switch dentro, the only state Update
 * reads.
 */
using UnityEngine;
using UnityEngine.AI;

public class Rock : MonoBehaviour
{
    public Transform jugador;
    private NavMeshAgent enemigo;
    private bool dentro;
    public Vector3 posicionOriginal;
    public GameObject elementoRoca;
    
    private void Start()
    {
        enemigo =GetComponent<NavMeshAgent>();
        posicionOriginal = new Vector3(transform.position.x, transform.position.y, transform.position.z);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            dentro = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            dentro = false;
        }
    }

    // Update is called once per frame
    private void Update()
    {
        if (dentro == false)
        {
            enemigo.destination = jugador.position;
        }

        if (dentro == true)
        {
            enemigo.Warp(posicionOriginal);
            Handheld.Vibrate();
        }

     
    }
}
