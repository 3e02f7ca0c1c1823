/*
 * Runs a read-then-answer activity. When the text scrollbar reaches the bottom, the question
 * appears. Reiniciar scrolls back to the top and counts restarts. Answer buttons report through
 * Calificar. After 19 answers, it shows the success or failure panel for four seconds, restores
 * each button's starting sprite and interactivity, and navigates forward.
 */
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;
using UnityEngine.Events;

public class ControlActividad : MonoBehaviour
{
    [SerializeField]
    private Scrollbar _scrollbar;
    [SerializeField]
    private GameObject _question;
    [SerializeField]
    private NavegationManager _navegationManager;
    [SerializeField]
    private FXAudio _fxAudio;

    [Header("Marcador")]
    [SerializeField]
    private Text text_intentos;
    [Header("Marcador")]
    [SerializeField]
    private Text text_correctas;
    

    [Header("Panales")]
    [SerializeField]
    private Image bien;
    [Header("Panales")]
    [SerializeField]
    private Image mal;

    private int _intentos;
    private int _intentos2;
    private int _correctas;

    [SerializeField]
    private GameObject[] botones;

    [Header("Desempeño")]
    [SerializeField]
    private Text desempeño_int;
    [Header("Desempeño")]
    [SerializeField]
    private Text desempeño_percent;

    Sprite[] s_inicial;


    /// <summary>
    /// Saves each button's starting sprite so RestartSpriteState can undo the swaps made by
    /// BehaviourButtons; s_inicial is indexed in step with botones.
    /// </summary>
    void Awake()
    {
        _intentos = 0;
        _intentos2 = 0;
        _correctas = 0;
        int length = botones.Length;
        s_inicial =  new Sprite[length];
        for (int i = 0; i < length; i++)
        {

            s_inicial[i] = botones[i].transform.GetComponent<Image>().sprite;
            print(s_inicial[i].name);
        }

    }

    void Update()
    {
         // Only opens the question; closing it is left to Reiniciar, which also scrolls back to
         // the top.
         if (_scrollbar.value == 0)
         {
             _question.SetActive(true);
         }    
    }

    public void Reiniciar()
    {
        _intentos++;
        transform.parent.transform.GetChild(10).transform.GetChild(10).GetComponent<Text>().text =_intentos.ToString();

        _scrollbar.value = 1;

        _question.SetActive(false); //desactiva el cartel de la posicion inicial
        transform.parent.transform.GetChild(10).transform.GetChild(3).gameObject.SetActive(true); //activa el boton de reinicio

        // The equality test makes navigation fire on the fifth restart only, not on later ones.
        if (_intentos == 5)
        {
            _navegationManager.Forward();
        }

    }

    public void Calificar(bool b)
    {
        // A true argument plays sound 1 and counts only an answer; a false argument plays sound 2
        // and also counts as correct.
        if(b)
        {
            _fxAudio.PlayAudio(1);
            _intentos2++;
            text_intentos.text = _intentos2.ToString();

        }
        else
        {
            _fxAudio.PlayAudio(2);
            _intentos2++;
            _correctas++;
            text_intentos.text = _intentos2.ToString();
            text_correctas.text = _correctas.ToString();
        }

        print(_intentos2 +"/"+ _correctas);

        // The round ends on the 19th answer, and the success panel needs all 19 counted as
        // correct.
        if (_intentos2 == 19)
        {
            if (_correctas == 19)
            {
                 StartCoroutine(MostrarPanel(true));
            }
            else
            {
                 StartCoroutine(MostrarPanel(false));
            }

            // Restarts join the denominator: 15 correct, 19 answers and 2 restarts show 15/21 and
            // 1500/21 = 71%, truncated by integer division.
            desempeño_int.text = _correctas.ToString() + "/" + (_intentos2 + _intentos).ToString();
            desempeño_percent.text = ((_correctas * 100) / (_intentos2 + _intentos)).ToString() + "%";
        }
    }

    /// <summary>
    /// Both branches keep the panel up for four seconds, then reset counters and buttons before
    /// navigating; the panel itself stays active here.
    /// </summary>
    IEnumerator MostrarPanel(bool b)
    {
        if (b)
        {

            bien.gameObject.SetActive(true);
            yield return new WaitForSeconds(4);
            RestartSpriteState();
            _navegationManager.Forward();
        }
        else
        {
            mal.gameObject.SetActive(true);
            yield return new WaitForSeconds(4);
            RestartSpriteState();
            _navegationManager.Forward();
        }
    }

    public void RestartSpriteState()
    {

        _intentos2 = 0;
        _correctas = 0;
        text_intentos.text = _intentos2.ToString();
        text_correctas.text = _correctas.ToString();



        for (int i = 0; i < s_inicial.Length; i++)
        {

            botones[i].transform.GetComponent<Image>().sprite = s_inicial[i];
            botones[i].GetComponent<Button>().interactable = true;

        }
    }

    public void ResetLevel()
    {
        SceneManager.LoadScene(0);
    }


}
