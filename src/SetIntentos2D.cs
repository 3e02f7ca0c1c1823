/*
 * On start, stores the main activity's correctasTotal under the Correctas2D PlayerPrefs key,
 * logging the old and new stored values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SetIntentos2D : MonoBehaviour
{

    [SerializeField]
    private Recursos.TORVARA.MODULO_2.AI_TORVARA7_MOD2_LECTURA_MOVIMIENTO1.Scripts.MainActivity _mainActivity;
    [SerializeField]
    private Recursos.TORVARA.MODULO_2.AI_TORVARA3_MOD2_BUSQUEDA_ACELERADA_PALABRAS.Scripts3D.ActiviManager_2D _activiManager_2D;
    // Start is called before the first frame update
    void Start()
    {
        print(PlayerPrefs.GetInt("Correctas2D"));
        // Overwrites any earlier value rather than adding to it.
        PlayerPrefs.SetInt("Correctas2D", _mainActivity.correctasTotal);
        print(PlayerPrefs.GetInt("Correctas2D"));
    }


}
