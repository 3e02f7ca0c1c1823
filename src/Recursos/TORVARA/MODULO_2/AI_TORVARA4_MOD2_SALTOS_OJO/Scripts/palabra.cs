/*
 * Moves a word sprite right at speed units per second, and sends the whole group back to their
 * start positions when any word enters a trigger tagged end.
 */
using UnityEngine;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA4_MOD2_SALTOS_OJO.Scripts
{
    public class palabra : MonoBehaviour
    {

        [SerializeField]
        private ControllerManager _controllerManager;

        public int speed = 5;

        public bool activo, isTrue;

        public int grupo;

        public Vector2 posicion_original;

        // Start is called before the first frame update
        void Start()
        {
           // The start position is recorded once; ControllerManager and the end trigger both reset
           // words to it.
           posicion_original = new Vector2(transform.position.x, transform.position.y);
        }
        // Update is called once per frame
        void Update()
        {

            Vector2 coordenada = new Vector2(transform.position.x, transform.position.y);

            // Frame-rate independent: speed 5 at 50 frames per second moves 0.1 units each frame.
            coordenada.x += speed * Time.deltaTime;

            transform.position = coordenada;

            

        }

        private void OnTriggerEnter2D(Collider2D other)
        {
            Debug.Log("si");
            if (other.tag == "end")
            {
                
                for(int i = 0; i < _controllerManager.grupo.Length; i++)
                {
                    _controllerManager.grupo[i].transform.position = _controllerManager.grupo[i].GetComponent<palabra>().posicion_original;
                }
            }
        }

    }

}
