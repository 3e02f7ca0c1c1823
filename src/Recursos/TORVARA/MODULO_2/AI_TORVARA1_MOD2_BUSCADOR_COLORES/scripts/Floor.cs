/*
 * Holds a group number for a floor object. Start and Update are empty.
 */
using UnityEngine;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA1_MOD2_BUSCADOR_COLORES.scripts
{
    public class Floor : MonoBehaviour
    {
        public int grupo;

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
