using UnityEngine;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA7_MOD2_LECTURA_MOVIMIENTO1.Scripts
{
    public class Columna : MonoBehaviour
    {
        public int correctas;
        public int intentos;
        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
