/*
 * Each frame picks the Regleta's sprite from this Scrollbar's value: below 0.376 it shows
 * _lineasMedias, and above 0.376 it shows _imagenPuntosFijeza.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Recursos.TORVARA.MODULO_3.AI_TORVARA6_MOD3_EXPRESIONES_FRAGMENTADAS.Scripts
{
    public class Scroll_Script : MonoBehaviour
    {

      [SerializeField] Regleta _regleta;

        void Start ()
        {
            
        }
	

	void Update ()
        {
            if (GetComponent<Scrollbar>().value < 0.376f)
            {
                
                _regleta.GetComponent<Image>().sprite = _regleta._lineasMedias;
                
            }

            
            // At exactly 0.376 neither branch runs, so the current sprite stays.
            if (GetComponent<Scrollbar>().value > 0.376f)
            {

                _regleta.GetComponent<Image>().sprite = _regleta._imagenPuntosFijeza;

            }
            
        }
    }
}
