/*
 * Grades sentence answers the player reaches: Up passes the touched answer to calificarOracion,
 * which counts the attempt, updates the labels, plays a sound and swaps the sentence's image for
 * its correct or incorrect sprite. A correct answer raises the score; a wrong one sends the player
 * back to a position chosen by the sentence's nivel. IrDesempeno then navigates forward once a
 * limit is reached, and resetGame restores counters, labels, player and sentence sprites.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA10_MOD2_ORDEN_LOGICO.Scripts
{
    public class ActivityManager_Orden : MonoBehaviour
    {
        [SerializeField]
        private ScoreManager _scoreManager;

        [SerializeField]
        private NavegationManager _navegationManager;



        [SerializeField]
        private FXAudio _fxAudio;


        [SerializeField]
        private Player _player;





        public Text textoAciertos;
        public Text textoIntentos;
        /// <summary>
        /// The check in IrDesempeno uses ==, so it fires only on the call where a count reaches
        /// intentosTotal or aciertosTotal exactly.
        /// </summary>
        public int intentos;
        public int aciertos;
        public int intentosTotal;
        public int aciertosTotal;

        /// <summary>
        /// resetGame needs an Image and an Oracion on every entry.
        /// </summary>
        public List<GameObject> listaOraciones;
        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }


        /// <summary>
        /// aciertos rises only when the answer's isTrue is set; intentos rises on every call.
        /// </summary>
        public void calificarOracion(GameObject respuesta)
        {
            intentos++;
            textoIntentos.text = intentos.ToString();
            if (respuesta.GetComponent<SentenceAnswer>().isTrue)
            {

                aciertos++;
                textoAciertos.text = aciertos.ToString();
                _fxAudio.PlayAudio(2);
                print("Si");

                respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Image>().sprite = respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().imagenRespuestaCorrecta;
                _scoreManager.IncreaseScore();

            }
            else
            {
                _fxAudio.PlayAudio(1);
                print("No");
                respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Image>().sprite = respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().imagenRespuestaIncorrecta;
                // Each nivel from 1 to 9 maps to a fixed local position; levels 8 and 9 share one,
                // and any other nivel leaves the player in place while still clearing the climb
                // state below. For example nivel 3 puts the player at (-867, 1096.9).
                if (respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().nivel == 1)
                {
                    _player.transform.localPosition = new Vector2(-867, 138);
                }
                if (respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().nivel == 2)
                {
                    _player.transform.localPosition = new Vector2(-867, 620.3f);
                }
                if (respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().nivel == 3)
                {
                    _player.transform.localPosition = new Vector2(-867, 1096.9f);
                }
                if (respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().nivel == 4)
                {

                    _player.transform.localPosition = new Vector2(-867, 1575.4f);
                }
                if (respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().nivel == 5)
                {
                    _player.transform.localPosition = new Vector2(-867, 2055.7f);
                }
                if (respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().nivel == 6)
                {
                    _player.transform.localPosition = new Vector2(-867, 2534.3f);

                }
                if (respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().nivel == 7)
                {
                    _player.transform.localPosition = new Vector2(-867, 3012.7f);

                }
                if (respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().nivel == 8)
                {
                    _player.transform.localPosition = new Vector2(39, 3475.9f);

                }
                if (respuesta.GetComponent<SentenceAnswer>().oracion.GetComponent<Oracion>().nivel == 9)
                {
                    _player.transform.localPosition = new Vector2(39, 3475.9f);

                }



                // Clearing subiendo and ActiveClimb and setting grounded puts Movement back on its
                // walking branch, and zeroing velocity stops leftover climb motion after the move.
                _player.subiendo = false;
                _player.ActiveClimb = false;
                _player.grounded = true;
                _player.myBody.velocity *= 0;


            }
            // Runs after both outcomes, so the last attempt ends the activity whether it was right
            // or wrong.
            IrDesempeno(intentos, aciertos);
        }

        public void IrDesempeno(int intentos, int aciertos)
        {
            if (intentos == intentosTotal || aciertos == aciertosTotal)
            {
                // grounded is left false, so Movement stops taking the walking branch.
                _player.subiendo = false;
                _player.ActiveClimb = false;
                _player.grounded = false;
                _navegationManager.Forward(1f);

            }

        }

        /// <summary>
        /// Puts the player at its start position with climb state cleared, then zeroes the counters
        /// and restores every listed sentence sprite.
        /// </summary>
        public void resetGame()
        {
            _player.subiendo = false;
            _player.ActiveClimb = false;
            _player.grounded = true;
            _player.myBody.velocity *= 0;
            _player.transform.localPosition = new Vector2(-371, -378);
            intentos = 0;
            aciertos = 0;
            textoAciertos.text = "0";
            textoIntentos.text = "0";
            for (int i = 0; i < listaOraciones.Count; i++)
            {

                listaOraciones[i].GetComponent<Image>().sprite = listaOraciones[i].GetComponent<Oracion>().SpriteOriginal;

            }
        }
    }
}
