/*
 * Holds the two sprites that Scroll_Script switches onto this object's Image; it has no logic of
 * its own.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Recursos.TORVARA.MODULO_3.AI_TORVARA6_MOD3_EXPRESIONES_FRAGMENTADAS.Scripts
{
    public class Regleta : MonoBehaviour
    {
        public Sprite _imagenPuntosFijeza;
        public Sprite _lineasMedias;
        
    
    void Start ()
        {
            
    }
	

	void Update ()
        {
		
	}
}
}
