/*
 * Casts a ray from the main camera forward each frame, up to range units, and reacts to the tagged
 * object it hits. Hitting a "reja" not yet opened opens it through grid.AbrirReja, disables
 * FPS_Camera on this object and sets puerta to 1. Later in the same Update that starts the chase:
 * it enables the enemy's NavMeshAgent and Rock script, the rock's elementoRoca and its Animator,
 * and roca's AudioSource. Hitting an "elemento" marks it collected and adds one to the activity
 * manager's count.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA11_MOD2_ENCRIPTADOS_DESCUBIERTOS.Scripts
{
    public class Raycaster_player : MonoBehaviour
    {
        public float range;
        /// <summary>
        /// Set to 1 when a closed gate is hit, and moved on to 2 once the chase objects have been
        /// enabled.
        /// </summary>
        public int puerta;
        [SerializeField] private GameObject enemigo;
        public GameObject roca;
        [SerializeField] private Activity_Manager_cueva _activityManager;
        // Start is called before the first frame update
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            RaycastHit hit;

            if (Physics.Raycast(Camera.main.transform.position,Camera.main.transform.forward,out hit,range))
            {
            }

            // When the ray hits nothing within range, hit.collider is null, so neither tag branch
            // runs.
            if (hit.collider != null && hit.collider.tag == "reja" && !hit.collider.gameObject.GetComponent<grid>().opened)
            {
                hit.collider.gameObject.GetComponent<grid>().AbrirReja(true);
                puerta = 1;
                gameObject.GetComponent<FPS_Camera>().enabled = false;

            }

            if (hit.collider != null && hit.collider.tag == "elemento")
            {
                hit.collider.gameObject.GetComponent<Elementos>().activo = true;
                hit.collider.gameObject.transform.GetChild(0).gameObject.active = false;
                // Disabling the collider keeps the ray from hitting this item again, so
                // Numeroelementos counts each item once.
                hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                _activityManager.Numeroelementos++;
            }

            if (puerta == 1)
            {
                enemigo.GetComponent<NavMeshAgent>().enabled = true;
                enemigo.GetComponent<Rock>().enabled = true;
                enemigo.GetComponent<Rock>().elementoRoca.gameObject.active = true;
                enemigo.GetComponent<Rock>().elementoRoca.gameObject.GetComponent<Animator>().enabled = true;
                roca.GetComponent<AudioSource>().enabled = true;
                puerta = 2;

            }
            
        }

        private void OnDrawGizmos()
        {
            Gizmos.color = Color.red;
            Gizmos.DrawRay(Camera.main.transform.position, Camera.main.transform.forward * range);
        }
    }
}
