/*
 * Reloads the scene at the given build index and activates _portada. The load finishes only after
 * this frame, so the SetActive call still runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Recursos.TORVARA.TORRE_DE_PALABRAS.scripts
{
    public class Restart : MonoBehaviour
    {
        [SerializeField]
        private GameObject _portada;

        public void ResetScene(int index)
        {
            SceneManager.LoadScene(index);
            _portada.SetActive(true);
        }
    }
}
