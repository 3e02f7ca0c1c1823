/*
 * Runs the cave activity. pergamino taps raise intentos and aciertos, and Update copies both into
 * their text labels every frame. When grid opens a gate, MostrarPregunta shows the matching
 * question, and a coroutine reveals its further children ten seconds later. When attempts or right
 * answers reach their totals while Numeroelementos is 6, Update hides the canvas children, turns
 * on child 11 and disables the character's Raycaster_player and FPS_Camera. Start adds the right
 * answers stored in PlayerPrefs to the ScoreManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.
    AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using Resource.LIBRO_C.
    AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.
    AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA11_MOD2_ENCRIPTADOS_DESCUBIERTOS.Scripts
{
    public class Activity_Manager_cueva : MonoBehaviour
    {
        public GameObject[] rejas;
        public int intentos, aciertos, totalIntentos, totalAciertos, Numeroelementos,valor;
        public Text textoIntentos, textoAcierto;
        public GameObject[] preguntas;
        public GameObject elementos;

        [SerializeField]
        public NavegationManager _navegationManager;
        [SerializeField]
        public FXAudio _fxAudio;
        [SerializeField]
        public ScoreManager _scoreManager;

        public GameObject canvas,personaje, actividad;

        // Start is called before the first frame update
        void Start()
        {

            // PlayerPrefs.GetInt returns 0 when the key is missing, so a fresh run passes 0 to
            // IncreaseScore.
            valor = PlayerPrefs.GetInt("aciertos");
            print(valor);
            _scoreManager.IncreaseScore(valor);
            print(_scoreManager._rightAnswer);



        }

        // Update is called once per frame
        void Update()
        {
            textoAcierto.text = aciertos.ToString();
            textoIntentos.text = intentos.ToString();
            // Both end checks also need Numeroelementos to equal 6, and nothing in this class sets
            // it.
            if (intentos == totalIntentos && Numeroelementos == 6)
            {
                // The loop stops before the last child, so that child keeps its state while the
                // earlier ones are hidden.
                for (int i = 0; i < canvas.transform.childCount - 1; i++)
                {
                    canvas.transform.GetChild(i).gameObject.active = false;

                }

                // Index 11 is switched on after the loop, so the canvas needs at least twelve
                // children.
                canvas.transform.GetChild(11).gameObject.active = true;
                personaje.GetComponent<Raycaster_player>().enabled = false;
                personaje.GetComponent<FPS_Camera>().enabled = false;
                actividad.active = false;
            }
            // Either condition ends the activity. While it stays true, the same hiding runs again
            // every frame.
            if (aciertos == totalAciertos && Numeroelementos == 6)
            {
                for (int i = 0; i < canvas.transform.childCount - 1; i++)
                {
                    canvas.transform.GetChild(i).gameObject.active = false;

                }

                valor = PlayerPrefs.GetInt("aciertos");

                canvas.transform.GetChild(11).gameObject.active = true;
                personaje.GetComponent<Raycaster_player>().enabled = false;
                personaje.GetComponent<FPS_Camera>().enabled = false;
                actividad.active = false;
            }

        }
        /// <summary>
        /// Shows each entry whose PreguntaPergamino number equals numeroPregunta, along with its
        /// first nested child, and starts a timer for each one. Then it hides elementos even if
        /// nothing matched.
        /// </summary>
        public void MostrarPregunta(int numeroPregunta)
        {
            for (int i = 0; i < preguntas.Length; i++)
            {
                if (preguntas[i].gameObject.GetComponent<PreguntaPergamino>().numero == numeroPregunta)
                {
                    preguntas[i].gameObject.active = true;
                    preguntas[i].gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.active = true;
                    StartCoroutine(mostrarRespuestas(i));

                }


            }
            elementos.active = false;



        }

        /// <summary>
        /// After ten seconds, child 0 under the question's first child is hidden and children 1 to
        /// 4 are shown. That first child therefore needs at least five children.
        /// </summary>
        IEnumerator mostrarRespuestas(int indice)
        {
            yield return new WaitForSeconds(10);
            preguntas[indice].gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.active = false;
            preguntas[indice].gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.active = true;
            preguntas[indice].gameObject.transform.GetChild(0).transform.GetChild(2).gameObject.active = true;
            preguntas[indice].gameObject.transform.GetChild(0).transform.GetChild(3).gameObject.active = true;
            preguntas[indice].gameObject.transform.GetChild(0).transform.GetChild(4).gameObject.active = true;
        }
    }
}
