/*
 * CheckBall sums, over each character of the ball text, how often that character appears in the
 * text. It returns early when the sum is 9 or more, and otherwise logs Tries.
 */
using System.Linq;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using UnityEngine;
using UnityEngine.UI;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA6_MOD2_LA_CESTA_NUMERICA.Scripts
{
    public class Ball : MonoBehaviour
    {
        [SerializeField]
		private ScoreManager _scoreManager;
		[SerializeField]
		private Text _ballText;
		[SerializeField]
		private float _resetTime;
		
		private AudioSource _audioSource;
		public int Tries { get; set; }
		public bool Locked { get; set; }

		public void CheckBall()
		{
			int cantidad = 0;
			string sujeto = _ballText.text;
			for (int i = 0; i < sujeto.Length; i++)
			{
				char t = sujeto[i];
                // For example, "112" gives 2+2+1 = 5, while "111" gives 9 and returns early.
                cantidad +=  _ballText.text.Count(t1 => t == t1);
				
			}
			

			if (cantidad >= 9)
			{
				return;
			}

			Debug.Log("Intento numero " + Tries);
		}
    }
}
