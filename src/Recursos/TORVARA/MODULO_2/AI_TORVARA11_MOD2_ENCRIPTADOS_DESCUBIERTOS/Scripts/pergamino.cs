/*
 * Handles a tap on one answer scroll. On an active scroll, a right answer shows imagenRespuesta
 * and disables the enemy's NavMeshAgent, Rock and rock element. It also mutes roca, plays effect
 * 2, and adds to aciertos and the score. A wrong answer shows the same sprite, unmutes roca and
 * plays effect 1. Two seconds later, ocultarPregunta hides the question and gives camera control
 * back.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA11_MOD2_ENCRIPTADOS_DESCUBIERTOS.Scripts
{
    public class pergamino : MonoBehaviour, IPointerDownHandler
    {
        public bool isTrue, active;

        public Image imagenInicial;
        public Sprite imagenRespuesta;

        public int numero;
        [SerializeField]
        private GameObject _personaje, enemigo;

        [SerializeField]
        private Activity_Manager_cueva _activityManager;

        public GameObject elementos;

        public GameObject roca;


        // Start is called before the first frame update
        void Start()
        {
            imagenInicial = this.gameObject.GetComponent<Image>();


        }

        // Update is called once per frame
        void Update()
        {

        }

        public void OnPointerDown(PointerEventData eventData)
        {
            // This counts before the active check, so taps on an already answered or inactive
            // scroll still add to intentos.
            _activityManager.intentos++;
            if (active)
            {
                if (isTrue)
                {
                    this.gameObject.GetComponent<Image>().sprite = imagenRespuesta;
                    enemigo.GetComponent<NavMeshAgent>().enabled = false;
                    enemigo.GetComponent<Rock>().enabled = false;
                    enemigo.GetComponent<Rock>().elementoRoca.gameObject.GetComponent<Animator>().enabled = false;
                    enemigo.GetComponent<Rock>().elementoRoca.gameObject.active = false;
                    _activityManager.aciertos++;
                    roca.GetComponent<AudioSource>().enabled = false;
                    _activityManager._fxAudio.PlayAudio(2);
                    _activityManager._scoreManager.IncreaseScore();
                }
                else
                {
                    this.gameObject.GetComponent<Image>().sprite = imagenRespuesta;
                    roca.GetComponent<AudioSource>().enabled = true;
                    _activityManager._fxAudio.PlayAudio(1);

                }
                // Clearing active makes this scroll answer once. Later taps still raise intentos.
                active = false;
                this.transform.GetChild(0).gameObject.active = true;
                // Invoke finds the method by its name string, so renaming ocultarPregunta breaks
                // this call without a compile error.
                Invoke("ocultarPregunta", 2f);
            }
        }
        public void ocultarPregunta()
        {
            // Hides the grandparent object that holds this scroll and its sibling answers.
            this.transform.parent.parent.gameObject.active = false;
            _personaje.GetComponent<FPS_Camera>().enabled = true;
            elementos.active = true;


        }
    }

}
