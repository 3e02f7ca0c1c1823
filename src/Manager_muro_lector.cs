/*
 * Grades bricks dropped into wall slots. ladrillo calls calificar with the outcome, which counts
 * the attempt, updates the correct count, sound and score, records the brick, and ends the
 * exercise when a total is reached. Placed bricks are tallied in threes, and each full set opens
 * the next group. resetAll puts the claw, bricks, slots and groups back to their start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;

public class Manager_muro_lector : MonoBehaviour
{

    public int correctas;
    public int intentos;
    public int totalintentos;
    public int totalcorrectas;
    public Text textoCorrectas;
    public Text textoIntentos;

    [SerializeField] NavegationManager _navegationManager;
    [SerializeField] FXAudio _fxAudio;
    [SerializeField] ScoreManager _scoreManager;

    public GameObject[] ladrbillos;
    public GameObject[] drops;
    public List<GameObject> ladrillosPuestos;

    public List<GameObject> grupos;

    public int apuntador;
    public GameObject garra;

    public void addicionarLadrillo(GameObject objLadrillo)
    {
        ladrillosPuestos.Add(objLadrillo);
        
        // Every third brick advances apuntador and shows the next group. On the last group the
        // list is not cleared, so its count passes 3 and no further group opens.
        if (ladrillosPuestos.Count == 3 )
        {
            if (apuntador < grupos.Count - 1)
                {
                    apuntador++;
                    ladrillosPuestos.Clear();
                    grupos[apuntador].gameObject.active = true;
                    
                }
        }
    }

    public void calificar(bool respuesta, GameObject objLadrillo)
    {
        intentos++;
        if (respuesta == true)
        {
            correctas++;
            textoCorrectas.text = correctas.ToString();
            _fxAudio.PlayAudio(2);
            _scoreManager.IncreaseScore();
        }
        else
        {
            _fxAudio.PlayAudio(1);
        }
        addicionarLadrillo(objLadrillo);
        textoIntentos.text = intentos.ToString();
        GotoDesempeno(intentos, correctas);
    }

    public void GotoDesempeno(int intentos , int correctas)
    {
        // Reaching either limit ends the round; this is checked by equality after each grade.
        if(intentos == totalintentos||correctas == totalcorrectas)
            _navegationManager.Forward();
    }

    public void resetAll()
    {
        correctas = 0;
        intentos = 0;
        apuntador = 0;
        ladrillosPuestos.Clear();
        textoIntentos.text = "0";
        textoCorrectas.text = "0";
        
        // posicionOriginal is the claw's localPosition saved in its Start.
        garra.transform.localPosition = garra.GetComponent<Script_Garra>().posicionOriginal;

        for (int i = 0; i < ladrbillos.Length; i++)
        {
            ladrbillos[i].transform.position = ladrbillos[i].GetComponent<ladrillo>()._posiicionOriginal;
            // Restoring each brick undoes what ladrillo's drop trigger changed: child 0 is shown
            // again, the collider is re-enabled and the original sprite is restored.
            ladrbillos[i].transform.GetChild(0).gameObject.active = true;
            ladrbillos[i].GetComponent<BoxCollider2D>().enabled = true;
            ladrbillos[i].GetComponent<Image>().sprite = ladrbillos[i].GetComponent<ladrillo>().imagneOriginal;

        }

        // Expects at least four groups; after reset only the first is shown.
        grupos[0].active = true;
        grupos[1].active = false;
        grupos[2].active = false;
        grupos[3].active = false;

        for (int i = 0; i < drops.Length; i++)
        {
            // Slot colliders are disabled when a brick lands, so they must be turned back on here.
            drops[i].GetComponent<BoxCollider2D>().enabled = true;
        }
        
    }
}
