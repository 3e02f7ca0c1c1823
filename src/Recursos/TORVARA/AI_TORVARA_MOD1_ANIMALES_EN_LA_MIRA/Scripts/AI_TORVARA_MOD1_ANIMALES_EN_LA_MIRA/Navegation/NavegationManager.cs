/*
 * Shows the activity's screens one at a time, in order. Element 0 shows at first; Forward hides
 * the screen shown now and shows the next one, and GoToElement jumps to any screen.
 */
using System.Collections;
using UnityEngine;

namespace Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation
{
    public class NavegationManager : MonoBehaviour
    {
        [Header("Elementos de la actividad")]
        public GameObject[] _gameElements;

        private int _actual;
        private bool _esperando;

        void Awake()
        {
            GoToElement(0);
        }

        public void Forward()
        {
            if (_actual < _gameElements.Length - 1)
            {
                GoToElement(_actual + 1);
            }
        }

        // Una llamada mientras otra espera no suma un segundo paso
        public void Forward(float segundos)
        {
            if (!_esperando)
            {
                _esperando = true;
                StartCoroutine(ForwardDespues(segundos));
            }
        }

        IEnumerator ForwardDespues(float segundos)
        {
            yield return new WaitForSeconds(segundos);
            _esperando = false;
            Forward();
        }

        public void GoToElement(int index)
        {
            for (int i = 0; i < _gameElements.Length; i++)
            {
                _gameElements[i].SetActive(i == index);
            }
            _actual = index;
        }
    }
}
