/*
 * Grades the people picked in the memory chest. A picked person takes no more clicks; a right
 * pick shows its true sprite. Every pick counts a try and a right one a hit, with labels, sound
 * and score, and navigation moves on at the totals.
 */
using UnityEngine;
using UnityEngine.UI;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA2_MOD2_BAUL_RECUERDOS.Scrips
{
    public class Activiti_manager : MonoBehaviour
    {
        [SerializeField] NavegationManager _navegationManager;
        [SerializeField] ScoreManager _scoreManager;
        [SerializeField] FXAudio _fxAudio;

        public Text textoIntentos;
        public Text textoAciertos;
        public int intentos, aciertos, totalIntentos, totalAciertos;

        public void Calificar(bool correcta, GameObject persona)
        {
            persona.GetComponent<Select_people>()._enable = false;
            intentos++;
            textoIntentos.text = intentos.ToString();

            if (correcta)
            {
                persona.GetComponent<Image>().sprite = persona.GetComponent<Select_people>()._spriteTrue;
                aciertos++;
                textoAciertos.text = aciertos.ToString();
                _fxAudio.PlayAudio(2);
                _scoreManager.IncreaseScore();
            }
            else
            {
                _fxAudio.PlayAudio(1);
            }

            if (intentos == totalIntentos || aciertos == totalAciertos)
            {
                _navegationManager.Forward();
            }
        }
    }
}
