/*
 * Grades word picks for an armour-building exercise. Each call to calificarPalabra counts an
 * attempt and plays feedback audio; a correct answer also raises the score and reveals the next
 * armour piece in order. After every grade it checks whether the attempt total or the correct
 * total has been reached, and if so locks all words and moves navigation forward. RestablecerTodo
 * returns the counters, pieces and word images to their starting state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using Recursos.TORVARA.MODULO_3.AI_TORVARA6_MOD3_EXPRESIONES_FRAGMENTADAS.Scripts;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;

public class Manager_Warrior : MonoBehaviour
{

    public GameObject yelmo, brazos, cinturon, cintura, pies;
    public List<GameObject> partesArmadura;

    public List<GameObject> palabras;

    public int respuestasCorrectas, cantidadIntentos;
    public int totalRespuestaCorrectas, totalIntentos;
    public int apuntador;

    public Text textoIntentos;
    [SerializeField] FXAudio _fxAudio;
    [SerializeField] ScoreManager _scoreManager;

    [SerializeField] NavegationManager _navegationManager;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Keys A to E show and animate each armour piece directly, independent of grading.
        if (Input.GetKeyDown(KeyCode.A))
        {
            yelmo.active = true;
            yelmo.GetComponent<Animator>().enabled = true;
        }
        if (Input.GetKeyDown(KeyCode.B))
        {
            brazos.active = true;
            brazos.GetComponent<Animator>().enabled = true;
        }
        if (Input.GetKeyDown(KeyCode.C))
        {
            cinturon.active = true;
            cinturon.GetComponent<Animator>().enabled = true;
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            cintura.active = true;
            cintura.GetComponent<Animator>().enabled = true;
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            pies.active = true;
            pies.GetComponent<Animator>().enabled = true;
        }
    }

    public void calificarPalabra(bool respuesta)
    {
        cantidadIntentos++;
        textoIntentos.text = cantidadIntentos.ToString();

        if (respuesta == true)
        {
            _fxAudio.PlayAudio(2);
            _scoreManager.IncreaseScore();
            respuestasCorrectas++;
            // The new correct count selects the piece: the first hit shows element 0 and the third
            // shows element 2. So partesArmadura needs at least as many entries as correct answers
            // can occur.
            partesArmadura[respuestasCorrectas-1].active = true;
            partesArmadura[respuestasCorrectas-1].gameObject.GetComponent<Animator>().enabled = true;
        }
        else
            _fxAudio.PlayAudio(1);

        IrDesempeno(cantidadIntentos, respuestasCorrectas);
    }

    public void IrDesempeno(int intentos , int correctas)
    {
        // Uses equality, so it fires on the grade where either counter reaches its total exactly.
        if (intentos == totalIntentos || correctas == totalRespuestaCorrectas)
        {


            for (int i = 0; i < palabras.Count; i++)
            {
                // Clearing activado stops Palabras_script from accepting further clicks.
                palabras[i].GetComponent<Palabras_script>().activado = false;
            }
            _navegationManager.Forward();
        }
    }

    public void RestablecerTodo()
    {
        respuestasCorrectas = 0;
        cantidadIntentos = 0;
        textoIntentos.text = "0";
        for (int i = 0; i < partesArmadura.Count; i++)
        {
            // Hides and stops every piece, so the next round reveals them again starting from
            // index 0.
            partesArmadura[i].gameObject.active = false;
            partesArmadura[i].gameObject.GetComponent<Animator>().enabled = false;
        }
        for (int i = 0; i < palabras.Count; i++)
        {
            palabras[i].GetComponent<Palabras_script>().activado = true;
            // imagenOriginal was cached in each word's Start; restoring it undoes the answer
            // sprite set on click.
            palabras[i].GetComponent<Image>().sprite = palabras[i].GetComponent<Palabras_script>().imagenOriginal;
        }


    }
    

}
