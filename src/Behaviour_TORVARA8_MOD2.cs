/*
 * Watches a reading scrollbar: when it reaches the bottom (value 0), it jumps back to the top and
 * shows a retry panel. Each Reiniciar call hides the panel and counts one more attempt. After five
 * attempts, the count is saved to PlayerPrefs as "intentos_2D", which MenBehaviour adds to its
 * total, and navigation goes to element 12.
 */
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Behaviour_TORVARA8_MOD2 : MonoBehaviour
{

    [SerializeField]
    private Scrollbar _scrollbar;
    [SerializeField]
    private NavegationManager _navegationManager;
    [SerializeField]
    private AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio.FXAudio _fxAudio;

    [Header("Marcador")]
    [SerializeField]
    private Text text_intentos;

    private int _intentos;
    private bool _setIntentos = true;

    void Awake()
    {
        _intentos = 0;
        // Wipes every saved preference at start, so an intentos_2D value from a previous run does
        // not carry over.
        PlayerPrefs.DeleteAll();

    }

    private void FixedUpdate()
    {
        if(_scrollbar.value == 0)
        {
            StartCoroutine(FinDeLectura());
        }

        if(_intentos ==5 && _setIntentos)
        {
            SetIntentos();
            _navegationManager.GoToElement(12);
            _setIntentos = false;
        }
    }

    public void SetIntentos()
    {

        PlayerPrefs.SetInt("intentos_2D", _intentos);

    }

    IEnumerator FinDeLectura()
    {
        yield return new WaitForSeconds(0);
        _scrollbar.value = 1;
        transform.parent.transform.GetChild(11).transform.GetChild(11).gameObject.SetActive(true);
    }

    public void Reiniciar()
    {
        transform.parent.transform.GetChild(11).transform.GetChild(11).gameObject.SetActive(false);
        _intentos++;
        transform.parent.transform.GetChild(11).transform.GetChild(12).GetComponent<Text>().text = _intentos.ToString();
    }
}
