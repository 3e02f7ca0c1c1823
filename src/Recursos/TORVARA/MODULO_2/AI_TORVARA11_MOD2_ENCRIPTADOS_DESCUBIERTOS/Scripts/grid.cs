/*
 * Opens a gate once. AbrirReja stores the requested state, and the first time it is true it
 * enables the gate's Animator and sets opened. It then asks Activity_Manager_cueva to show the
 * question whose number equals numero. Later calls only update open.
 */
using UnityEngine;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA11_MOD2_ENCRIPTADOS_DESCUBIERTOS.Scripts
{
    public class grid : MonoBehaviour
    {
        public bool open;
        public bool opened;
        public int numero;

        [SerializeField]
        private Activity_Manager_cueva _activityManagerCueva;

        // Start is called before the first frame update
        void Start()
        {
        

        }

        // Update is called once per frame
        void Update()
        {
        

        }

        public void AbrirReja(bool estado)
        {
            open = estado;

            if (!opened && open)
            {
                this.gameObject.GetComponent<Animator>().enabled = true;
                opened = true;
                _activityManagerCueva.MostrarPregunta(numero);
            }
        }
    }
}
