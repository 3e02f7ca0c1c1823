/*
 * Shows a question panel only while the scrollbar sits at exactly 0, and grades answers. A valor
 * of 1 counts a hit, stores it as aciertosPrimera and advances; a valor of 2 counts a miss, resets
 * the scrollbar to 1 and advances on the fifth miss.
 */
using UnityEngine;
using UnityEngine.UI;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;

public class ControlPregunta : MonoBehaviour
{
    [SerializeField]

    private Scrollbar _scrollbar;
    [SerializeField]
    private GameObject pregunta;
    [SerializeField]
    private NavegationManager _navegationManager;
    [SerializeField]
    private ScoreManager _scoreManager;
    [SerializeField]
    private FXAudio _fxAudio;
    public Text _texto;

    public int intentos, aciertos;
    // Start is called before the first frame update
    void Start()
    {

        // Clears every PlayerPrefs key at start, so values stored by earlier runs or scenes are
        // lost.
        PlayerPrefs.DeleteAll();
    }

    // Update is called once per frame
    void Update()
    {
        if (_scrollbar.value == 0)
        {
            pregunta.active = true;
            
        }
        else{

            pregunta.active = false;

        }
    }

    public void calificarRespuesta(int valor)
    {
        if (valor == 1)
        {
            aciertos++;
            _fxAudio.PlayAudio(2);
            PlayerPrefs.SetInt("aciertosPrimera", aciertos);
            
            _navegationManager.Forward(0.5f);

        }
        if (valor == 2)
        {
            intentos++;
            _texto.text = intentos.ToString();
            _fxAudio.PlayAudio(1);
            // Setting the value to 1 hides the question again on the next Update, until the
            // scrollbar is brought back to 0.
            _scrollbar.value = 1.0f;

            if(intentos == 5)
            {

                _navegationManager.Forward(0.5f);
            }
        }
    }
    public void restetAll()
    {
        PlayerPrefs.DeleteAll();
        _texto.text = "0";
        intentos = 0;
        aciertos = 0;
    }
}
