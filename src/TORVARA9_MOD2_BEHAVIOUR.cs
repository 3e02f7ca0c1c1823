/*
 * Scores a two-part activity. Dragging the scrollbar to 0 counts one first-part attempt and
 * reveals a panel, while Calificar counts second-part answers. After the fifth answer it shows one
 * of two panels based on the result, waits two seconds, writes hits over all attempts and a
 * percentage, restores the buttons and navigates forward. Child objects are reached by fixed
 * sibling indices, so reordering the hierarchy changes what is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;

public class TORVARA9_MOD2_BEHAVIOUR : MonoBehaviour
{
    [Header("Botones")]
    [SerializeField] GameObject[] botones;
    Sprite[] s_inicial;

    [SerializeField] NavegationManager _navegationManager;
    [SerializeField] FXAudio _fxAudio;
    public Scrollbar _Scrollbar;

    bool onlyOnce;

    int _intentos_1, _intentos_2, _aciertos_2;

    public Text _text_intentos_1;
    public Text _text_intentos_2;
    public Text _text_aciertos_2;

    public Text desempeño_aciertos, desempeño_porcentaje;
    
    void Awake()
    {
        ResetScore();
        // The listener passes the scrollbar's current value. ResetScore runs before the listener
        // is added, so its value change here is not counted.
        _Scrollbar.onValueChanged.AddListener(delegate { GetSliderValue(_Scrollbar.value); });
        onlyOnce = false;
    }
    private void Start()
    {
        // Records each button's first sprite so ReiniciarSprites can undo ChangeSpriteButton.
        s_inicial = new Sprite[botones.Length];
        for (int i = 0; i < botones.Length; i++)
        {
            s_inicial[i] = botones[i].GetComponent<Image>().sprite;
        }        
    }
    public void ChangeSpriteButton(int pos)
    {
      
        // The sprite name must contain a '-' followed by an integer; a name like x-1 loads
        // Sprites/Botones/x-2 from Resources. Otherwise the indexing or int.Parse throws.
        string[] v_name = botones[pos].GetComponent<Button>().image.sprite.name.Split('-');
        int inum = int.Parse(v_name[1]) + 1;
        string caminito = "Sprites/Botones/" + v_name[0] + "-" + inum;
        botones[pos].GetComponent<Image>().sprite = Resources.Load<Sprite>(caminito);
        botones[pos].GetComponent<Button>().interactable = false;

    }
    public void Calificar(bool b)
    {
        if (b)
        {
            _fxAudio.PlayAudio(2);
            _intentos_2++;_aciertos_2++;
        }
        else
        {
            _fxAudio.PlayAudio(1);
            _intentos_2++;
        }


        _text_aciertos_2.text = _aciertos_2.ToString();
        _text_intentos_2.text = _intentos_2.ToString();
       
        print(_aciertos_2 + "/" + _intentos_2);
        // Equality means the results show once, on exactly the fifth answer.
        if (_intentos_2 == 5)
        {
            if (_aciertos_2 == 5)
                transform.parent.GetChild(12).GetChild(16).gameObject.SetActive(true);
            else
                transform.parent.GetChild(12).GetChild(17).gameObject.SetActive(true);

            StartCoroutine(GoToDesempeño());
        }
    }
    void ReiniciarSprites()
    {
        for (int i = 0; i < botones.Length; i++)
        {
            botones[i].GetComponent<Image>().sprite = s_inicial[i];
            botones[i].GetComponent<Button>().interactable = true;
        }

    }
    IEnumerator GoToDesempeño()
    {
        yield return new WaitForSeconds(2f);
        desempeño_aciertos.text = _aciertos_2.ToString() + "/" + (_intentos_2 + _intentos_1).ToString();
        // The double cast avoids integer division: 3 hits with 1 slider attempt and 5 answers
        // gives 3/6, or 50%. The divisor is at least 5 here.
        desempeño_porcentaje.text = ((_aciertos_2 / ((double)_intentos_1 + _intentos_2)) * 100).ToString() + "%";
        ReiniciarSprites();
        _navegationManager.Forward();
    }
    void GetSliderValue(float f)
    {
        // onlyOnce stops a single reach of 0 from counting again until ResetSlider clears it.
        if (f == 0 && !onlyOnce)
        {
            onlyOnce = true;
            StartCoroutine(WaitForSlider());
        }
    }
    IEnumerator WaitForSlider()
    {
        yield return new WaitForSeconds(1f);
        transform.parent.GetChild(9).GetChild(11).gameObject.SetActive(true);
        _intentos_1++;
        _text_intentos_1.text = _intentos_1.ToString();
    }
    public void ResetSlider()
    {
        // Setting the value to 1 calls the listener with 1, which counts nothing. Child 4 is
        // switched off and then on, which reruns its OnDisable and OnEnable.
        _Scrollbar.value = 1;
        transform.parent.GetChild(9).GetChild(4).gameObject.SetActive(false);
        transform.parent.GetChild(9).GetChild(11).gameObject.SetActive(false);
        onlyOnce = false;
        transform.parent.GetChild(9).GetChild(4).gameObject.SetActive(true);
    }
    public void ResetScore()
    {
        _Scrollbar.value = 1;
        _intentos_1 = 0;
        _text_intentos_1.text = _intentos_1.ToString();
        _intentos_2 = 0;_aciertos_2 = 0;
        _text_aciertos_2.text = _aciertos_2.ToString();
        _text_intentos_2.text = _intentos_2.ToString();
    }
}
