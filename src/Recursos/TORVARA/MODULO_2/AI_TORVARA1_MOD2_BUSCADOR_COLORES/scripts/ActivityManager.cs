/*
 * Runs the colour-matching game. Each tapped ball goes to AdicionarElementos, which keeps the
 * picks in lista_bolas and compares them by group. A full run of same-group picks is a hit: the
 * balls are lifted to techo's height, given a random look from lista_bolas_incorrectas, and the
 * score rises. A mismatch is a miss and clears the picks. After every pick, CompareNumberAnswer
 * waits, then ends the game when hits or misses reach their limits. ResetAll restores every ball
 * from the originals saved in Balls.Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA1_MOD2_BUSCADOR_COLORES.scripts
{
    public class ActivityManager : MonoBehaviour
    {
        [SerializeField]
        [Header("Administrador de puntaje: ")]
        public ScoreManager ScoreManager;
        [Header("Administrador de audios")]
         [SerializeField]
        public global::AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio.FXAudio _FxAudio;
        [SerializeField]
        private NavegationManager _navegationManager;
        /// <summary>
        /// Intentos and Aciertos are only set to zero in this class. The running counts are
        /// correctas and incorrectas.
        /// </summary>
        public int Intentos;
        public int Aciertos;
        public int correctas;
        public int incorrectas;
        [SerializeField]
        private Text AciertoText;
        [SerializeField]
        private Text IntentosText;
        /// <summary>
        /// The game ends when correctas exactly equals totalAciertos (positive feedback) or
        /// incorrectas exactly equals totalIntentos (negative feedback). Both are checked after
        /// each pick.
        /// </summary>
        public int totalAciertos = 5;
        public int totalIntentos = 3;        
        public GameObject techo;
        [SerializeField]
        private Retroalimentacion _retroalimentacion;
        public GameObject actividad;
        public GameObject home;
        /// <summary>
        /// lista_bolas holds the current picks in tap order. lista_bolas_incorrectas is the pool
        /// whose sprites, group and id are copied onto matched balls, and whose balls in a matched
        /// row are lifted too. lista_total is every ball, used for showing, locking and reset.
        /// </summary>
        public List<GameObject> lista_bolas = new List<GameObject>();
        public List<GameObject> lista_bolas_incorrectas = new List<GameObject>();
        public List<GameObject> lista_total = new List<GameObject>();

        /// <summary>
        /// actividad and home stay hidden while this manager is enabled and reappear when it is
        /// disabled.
        /// </summary>
        private void OnEnable()
        {
            actividad.active = false;
            home.active = false;
        }

        private void OnDisable()
        {
            actividad.active = true;
            home.active = true;
        }

        /// <summary>
        /// A single pick is not compared. With more picks, neighbouring picks are compared by group
        /// from the start. The first mismatch counts as a miss, shows all balls for 3 seconds and
        /// stops the loop. Example: group size 3, with picks in groups 4, 4, 4. On the third tap,
        /// the last pair matches too and the count 3 equals 3, so the group scores. Picks in groups 4
        /// then 5 give a miss on the second tap, and 4, 4, 5 a miss on the third.
        /// </summary>
        public void AdicionarElementos(GameObject bola)
        {
            lista_bolas.Add(bola);

            if (lista_bolas.Count > 1)
            {
                for (int index = 0; index < lista_bolas.Count; index++)
                {
                    if (index < lista_bolas.Count - 1)
                    {
                        if (lista_bolas[index].gameObject.GetComponent<Balls>().grupo == lista_bolas[index + 1].gameObject.GetComponent<Balls>().grupo)
                        {

                            // Only once the last pair matches: the size is read from the ball at
                            // this index, and the count includes every pick so far.
                            if (index == lista_bolas.Count - 2 && lista_bolas.Count == lista_bolas[index].gameObject.transform.GetComponent<Balls>().cantidad_grupo)
                            {                                
                                for (int index2 = 0; index2 < lista_bolas.Count; index2++)
                                {
                                    lista_bolas[index2].gameObject.GetComponent<Balls>().verificado = true;
                                    // Runs once for each matched ball and lifts every pool ball in
                                    // that ball's row to the techo height.
                                    MoveRow(lista_bolas[index2].gameObject.GetComponent<Balls>().fila);
                                    lista_bolas[index2].gameObject.transform.position = new Vector2(lista_bolas[index2].gameObject.transform.position.x, techo.transform.position.y);
                                    // changeImage turns the ball into a copy of a random pool ball
                                    // and makes it selectable again.
                                    changeImage(lista_bolas[index2].gameObject);
                                }

                                // FX clip 2 plays on a hit, clip 1 on a miss and clip 0 on each
                                // tap.
                                _FxAudio.PlayAudio(2);

                                // Clearing the list drops Count to zero, which also ends the outer
                                // loop.
                                lista_bolas.Clear();
                                ShowBalls();
                                // HiddenBalls is called by name after 3 seconds of scaled time, so
                                // the wait stops while Time.timeScale is 0.
                                Invoke("HiddenBalls", 3f);
                                correctas++;
                                ScoreManager.IncreaseScore();
                                AciertoText.text = correctas.ToString();

                            }
                        }
                        else
                        {
                            EliminarElementos();
                            ShowBalls();
                            Invoke("HiddenBalls", 3f);
                            break;
                        }
                    }
                }
            }
            // The counts are passed by value, so picks made during the 1.5 second wait do not
            // change what this run checks.
            StartCoroutine(CompareNumberAnswer(incorrectas, correctas));
        }
        /// <summary>
        /// Counts a miss. Setting seleccionado to 0 makes Balls.Update show each pick's inactive
        /// sprite and enable it again. The picks are then cleared and the miss text is updated.
        /// </summary>
        public void EliminarElementos()
        {
            _FxAudio.PlayAudio(1);

            for (int index = 0; index < lista_bolas.Count; index++)
            {
                lista_bolas[index].gameObject.GetComponent<Balls>().seleccionado = 0;
            }
            lista_bolas.Clear();
            incorrectas++;

            IntentosText.text = incorrectas.ToString();
        }

        /// <summary>
        /// Lifts every pool ball whose fila equals indice to techo's y and keeps its x.
        /// </summary>
        public void MoveRow(int indice)
        {
            for (int index = 0; index < lista_bolas_incorrectas.Count; index++)
            {
                if (indice == lista_bolas_incorrectas[index].GetComponent<Balls>().fila)
                {
                    lista_bolas_incorrectas[index].gameObject.transform.position = new Vector2(lista_bolas_incorrectas[index].gameObject.transform.position.x, techo.transform.position.y);
                }
            }
        }

        /// <summary>
        /// The int overload of Random.Range leaves out the upper bound, so index runs from 0 to
        /// Count-1. With an empty pool, index is 0 and the list access throws. cantidad_grupo is
        /// not copied.
        /// </summary>
        public void changeImage(GameObject elemento)
        {
            int index = Random.Range(0, lista_bolas_incorrectas.Count);

            elemento.GetComponent<Image>().sprite = lista_bolas_incorrectas[index].gameObject.GetComponent<Balls>().imagenInicial;
            elemento.GetComponent<Balls>().imagenInicial = lista_bolas_incorrectas[index].gameObject.GetComponent<Balls>().imagenInicial;
            elemento.GetComponent<Balls>().imagenInactivo = lista_bolas_incorrectas[index].gameObject.GetComponent<Balls>().imagenInactivo;
            elemento.GetComponent<Balls>().imagenRespuesta = lista_bolas_incorrectas[index].gameObject.GetComponent<Balls>().imagenRespuesta;
            elemento.GetComponent<Balls>().imagenSeleccion = lista_bolas_incorrectas[index].gameObject.GetComponent<Balls>().imagenSeleccion;
            elemento.GetComponent<Balls>().verificado = false;
            elemento.GetComponent<Balls>().habilitado = true;
            elemento.GetComponent<Balls>().grupo = lista_bolas_incorrectas[index].gameObject.GetComponent<Balls>().grupo;
            elemento.GetComponent<Balls>().id = lista_bolas_incorrectas[index].gameObject.GetComponent<Balls>().id;
            elemento.GetComponent<Balls>().seleccionado = 0;
        }

        /// <summary>
        /// seleccionado 2 makes each ball show imagenInicial, and habilitado false blocks taps in
        /// SeleccionarImagen.
        /// </summary>
        public void ShowBalls()
        {
            for (int index = 0; index < lista_total.Count; index++)
            {                
                lista_total[index].GetComponent<Balls>().seleccionado = 2;
                lista_total[index].GetComponent<Balls>().habilitado = false;
            }
        }

        /// <summary>
        /// seleccionado 0 makes Balls.Update show imagenInactivo and enable the ball again on every
        /// frame.
        /// </summary>
        public void HiddenBalls()
        {
            for (int index = 0; index < lista_total.Count; index++)
            {
                lista_total[index].GetComponent<Balls>().seleccionado = 0;
                lista_total[index].GetComponent<Balls>().habilitado = true;
            }
        }

        /// <summary>
        /// Restores the counters, texts, score and each ball's saved id, group, size, position and
        /// sprites. reset 1 makes a ball restart its 3-second reveal the next time it is enabled.
        /// seleccionado 3 matches no branch in Balls.Update, so the sprite set here stays until
        /// that reveal runs.
        /// </summary>
        public void ResetAll()
        {
            Intentos = 0;
            Aciertos = 0;
            correctas = 0;
            incorrectas = 0;
            AciertoText.text = "0";
            IntentosText.text = "0";

            ScoreManager.ResetScore();

            lista_bolas.Clear();

            for (int index = 0; index < lista_total.Count; index++)
            {
                lista_total[index].GetComponent<Balls>().reset = 1;
                lista_total[index].transform.position = lista_total[index].GetComponent<Balls>().OriginalPosition;
                lista_total[index].GetComponent<Balls>().seleccionado = 3;
                lista_total[index].GetComponent<Balls>().habilitado = true;
                lista_total[index].GetComponent<Balls>().grupo = lista_total[index].GetComponent<Balls>().grupoOriginal;
                lista_total[index].GetComponent<Balls>().cantidad_grupo = lista_total[index].GetComponent<Balls>().cantidad_grupoOriginal;
                lista_total[index].GetComponent<Balls>().id = lista_total[index].GetComponent<Balls>().idOriginal;
                lista_total[index].GetComponent<Image>().sprite = lista_total[index].GetComponent<Balls>().originalImage;
                lista_total[index].GetComponent<Balls>().imagenSeleccion = lista_total[index].GetComponent<Balls>().OriginalSeleccion;
                lista_total[index].GetComponent<Balls>().imagenRespuesta = lista_total[index].GetComponent<Balls>().originalAnswer;
                lista_total[index].GetComponent<Balls>().imagenInicial = lista_total[index].GetComponent<Balls>().originalImage;
            }
        }

        /// <summary>
        /// The two checks are independent, so both can fire in one run. Either ending locks every
        /// ball, shows _retroalimentacion with the matching result, and passes the feedback clip's
        /// length to the navigation manager's Forward. WaitForSeconds uses scaled time.
        /// </summary>
        IEnumerator CompareNumberAnswer(int incorrectas, int correctas)
        {
            yield return new WaitForSeconds(1.5f);

            if (incorrectas == totalIntentos)
            {
                for (int index = 0; index < lista_total.Count; index++)
                {
                    lista_total[index].GetComponent<Balls>().habilitado = false;
                }

                _retroalimentacion.gameObject.active = true;
                _retroalimentacion.changeImage(false);

                _navegationManager.Forward(_retroalimentacion.GetComponent<AudioSource>().clip.length);
            }
            if (correctas == totalAciertos)
            {
                for (int index = 0; index < lista_total.Count; index++)
                {
                    lista_total[index].GetComponent<Balls>().habilitado = false;
                }

                _retroalimentacion.gameObject.active = true;
                _retroalimentacion.changeImage(true);

                _navegationManager.Forward(_retroalimentacion.GetComponent<AudioSource>().clip.length);
            }
        }

        /// <summary>
        /// With timeScale at 0, Update still runs, but Time.deltaTime becomes 0 and timed Invoke
        /// calls and WaitForSeconds stop until Resume sets the scale back to 1.
        /// </summary>
        public void Pause()
        {
            Debug.Log("pause");
            Time.timeScale = 0.0f;
        }

        public void Resume()
        {
            Debug.Log("resume");
            Time.timeScale = 1.0f;
        }
    }
}
