using Recursos.TORVARA.MODULO_2.AI_TORVARA10_MOD2_ORDEN_LOGICO.Scripts;
using UnityEngine;
using UnityEngine.UI;

public class SentenceAnswer : MonoBehaviour
{
    public bool isTrue;
    public bool activo;

    [SerializeField]
    public GameObject  oracion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    
    }
}
