/*
 * Grades the numbers tapped while reading in motion. It counts right and wrong answers, shows
 * them, plays the sound and raises the score, saves both counts for the next part, and moves
 * navigation on when either count reaches its total. Pause and Resume come from mainController.
 */
using UnityEngine;
using UnityEngine.UI;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA7_MOD2_LECTURA_MOVIMIENTO1.Scripts
{
    public class MainActivity : mainController
    {
        [SerializeField]
        private NavegationManager _navegationManager;
        [SerializeField]
        private ScoreManager _scoreManager;
        [SerializeField]
        private FXAudio _fxAudio;

        public Text textoCorrectas;
        public Text textoIncorrectas;

        public int correctasTotal, incorrectasTotal;
        public int totalAciertos, totalIntentos;

        public void Calificar(bool isTrue)
        {
            if (isTrue)
            {
                correctasTotal++;
                textoCorrectas.text = correctasTotal.ToString();
                _fxAudio.PlayAudio(2);
                _scoreManager.IncreaseScore();
            }
            else
            {
                incorrectasTotal++;
                textoIncorrectas.text = incorrectasTotal.ToString();
                _fxAudio.PlayAudio(1);
            }

            PlayerPrefs.SetInt("correctas", correctasTotal);
            PlayerPrefs.SetInt("intentos", incorrectasTotal);

            if (correctasTotal == totalAciertos || incorrectasTotal == totalIntentos)
            {
                _navegationManager.Forward();
            }
        }
    }
}
