/*
 * Counts the activity's right answers.
 */
using UnityEngine;

namespace Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score
{
    public class ScoreManager : MonoBehaviour
    {
        /// <summary>
        /// Public, so other code reads the count directly, as the example prints it.
        /// </summary>
        public int _rightAnswer;

        public void IncreaseScore()
        {
            _rightAnswer++;
        }

        /// <summary>
        /// Adds valor without a check, so a negative valor lowers the count.
        /// </summary>
        public void IncreaseScore(int valor)
        {
            _rightAnswer += valor;
        }

        public void ResetScore()
        {
            _rightAnswer = 0;
        }
    }
}
