/*
 * Shows the combined results of the 2D and 3D activities: the hit count and the rounded hit
 * percentage.
 */
using UnityEngine;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA3_MOD2_BUSQUEDA_ACELERADA_PALABRAS.Scripts3D
{
    public class Desempeño3D : MonoBehaviour
    {
        public UnityEngine.UI.Text _cantidadAciertos;
        public UnityEngine.UI.Text _porcentajeAciertos;

        [SerializeField]
        private Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score.ScoreManager _scoreManager;
        [SerializeField]
        private Scripts3D.ActivityManager _activityManager;

        int correctas_2D, intentos_2D;
        void Awake()
        {
            
            // Read in Awake so the stored 2D totals are in place before Start combines them.
            correctas_2D = PlayerPrefs.GetInt("correctas");
            intentos_2D = PlayerPrefs.GetInt("intentos");
        }

        void Start()
        {
            print("2D=" + correctas_2D + "/" + intentos_2D);
            print("3D=" + _activityManager.aciertos + "/" + _activityManager.intentos);

            _cantidadAciertos.text = (correctas_2D + _activityManager.aciertos).ToString();

            float c = correctas_2D + _activityManager.aciertos;
            // Example: 2D with 3 correct and 2 attempts, and 3D with 4 hits and 1 attempt, give c
            // = 7, i = 3 + 2 + 1 + 4 = 10 and 70%.
            float i = correctas_2D + intentos_2D + _activityManager.intentos + _activityManager.aciertos;
            float p = (c / i) * 100;
            print("C=" + c + "I=" + i + "P=" +p);
            _porcentajeAciertos.text = Mathf.Round(p).ToString() + "%";
        }
    }

}
