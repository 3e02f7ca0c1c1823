/*
 * Holds an ActivityManager reference and two UI Text references that are set in the Inspector,
 * plus a private percentage field; its Start, Update and asignarTextp methods have empty bodies.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Recursos.TORVARA.MODULO_2.AI_TORVARA1_MOD2_BUSCADOR_COLORES.scripts;
using Random = UnityEngine.Random;

public class GeneralScore : MonoBehaviour
{

    [SerializeField]
    ActivityManager activityManager;

    /// <summary>
    /// These are public, so other scripts and the Inspector can both assign them.
    /// </summary>
    public Text AciertoText;
    public Text IntentosText;

    

   
    private float porcentaje;


    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void asignarTextp(int valor)
    {
    }
}
