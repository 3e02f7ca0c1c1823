using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using System;

public class ActiviManager_cesta : MonoBehaviour
{
    [SerializeField]  //Puntaje de cada intento
    public ScoreManager _scoreManager;
    [SerializeField]
    public NavegationManager _navegationManager;

    [SerializeField]
    public int[] Nums; //Esta lista contiene todos los numeros posibles sin orden
    [SerializeField]
    public int[] borrado1; //esta lista borra los numeros correctos que ya seleccionaron para borrarlos de "NumsTrue"
    [SerializeField]
    public int[] borrado2; //esta lista borra todos los numeros que seleccionaron  para borrarlos de "Nums"
    [SerializeField]
    public int[] NumsTrue; //Esta lista contiene los numeros correctos de acuerdo a la cantidad de aciertos posibles
    [SerializeField]
    public Text _ballText; //Este texto asigna un numero al azar de "Nums" a la bola
    [SerializeField]  // Cambio de numero
    public int _changeTime;
    [SerializeField]
    public FXAudio _audio;
    [SerializeField]
    public Text _aciertosText; //Su función en mostrar los aciertos
    [SerializeField]
    public Text _intentosText; //Su funcion es mostrar los intentos
    [SerializeField]
    public BallM _ballM;
    [SerializeField] // Bola true
    public GameObject _ballTrue;
    [SerializeField] // Bola false
    public GameObject _ballFalse;
    [SerializeField] // Bola 0
    public GameObject _ball0;

    public Animator _animTrue; //Asigna la respactiva animación al estar en su bola
    public Animator _animFalse; //Asigna la respactiva animación al estar en su bola

    public int _choosedNumber; //Numero escogido actualmente

    public int _aciertos;
    public int _intentos;
    public bool _activoAnim; //La función de esta variable es activar o desactivar las animaciones de las bolas

    void Start()
    {
        _animTrue = _ballTrue.GetComponent<Animator>();
        _animFalse = _ballFalse.GetComponent<Animator>();
        _activoAnim = true;
        borrado1 = new int[7];
        borrado2 = new int[14];
    }
    void Update()
    {
        if (_aciertos == 7)
        {
            _ballM.Locked = true;
            _activoAnim = false;
            Finished();
        }
        if(_intentos == 7)
        {
            _ballM.Locked = true;
            _activoAnim = false;
            Finished();
        }
    }
    void OnEnable()
    {
        if (_activoAnim)
        {
            StartCoroutine(ChangeText());
            _choosedNumber = 0;
        }

    }
    public IEnumerator ChangeText() //Permite elegir un numero al azar de "Nums" y asignarlo a la bola de forma 
    {
        yield return new WaitForSeconds(_changeTime);
        ChooseNumber();
        StartCoroutine(ChangeText());
    } 
    public void ChooseNumber() //Elige un numero al azar y lo envia a BallM para poder ser clickeado
    {
        int tempNumber = Nums[UnityEngine.Random.Range(0, Nums.Length)];
        while (tempNumber == _choosedNumber || tempNumber == 0) // Verificar que no se repita el numero ni salga uno ya calificado (0)
        {
            tempNumber = Nums[UnityEngine.Random.Range(0, Nums.Length)];
        }
        _choosedNumber = tempNumber; // Asignar el numero elegido
        _ballText.text = tempNumber.ToString(); // Numero en pantallaç
        _ballM.Locked = false; // desbloquear el click de la bola para permitir calificar el numero

    }

    public void Calificar(int Respuesta) //Califica si el numero escogido es correcto o no
    {
        print(borrado2.Length);

        int tempVueltas = 0;

        for (int i = 0; i < Nums.Length; i++)  //Almacenar los numeros clickeados en la lista "borrado2" eliminando su presencia en "Nums"
        {
            if(Nums[i] == Respuesta)
            {
                borrado2[i] = Nums[i];
                Nums[i] = 0;
            }
        }
        for (int i = 0; i < NumsTrue.Length; i++)
        {
            if(NumsTrue[i] == Respuesta)
            {
                _ball0.active = false;
                _activoAnim = false;
                print("True");
                _audio.PlayAudio(2);
                _aciertos++;
                _intentos++;
                _aciertosText.text = _aciertos.ToString();
                _intentosText.text = _intentos.ToString();
                _ballTrue.active = true;
                _scoreManager.IncreaseScore();


                borrado1[i] = NumsTrue[i];
                NumsTrue[i] = 0;
                StartCoroutine(ActiveBall());
                
            }
            else
            {
                tempVueltas += 1; //Contador para verificar que hizo todas las comparaciones con el ciclo "for"

                if (tempVueltas == NumsTrue.Length)
                {
                    _ball0.active = false;
                    _activoAnim = false;
                    print("False");
                    _audio.PlayAudio(1);
                    _intentos++;
                    _intentosText.text = _intentos.ToString();
                    _ballFalse.active = true;
                    StartCoroutine(ActiveBall());
                }
            }             
        }
    }
    IEnumerator ActiveBall() // Desactivar bolas
    {
        yield return new WaitForSeconds(3);
        _ballTrue.active = false;
        _ballFalse.active = false;
        _ball0.active = true;        

    }
    private void Finished ()
    {
        _navegationManager.Forward(3.5f);
    }
    public void ResetAll() // Esta función se activa al reinicio de la actividad
    {
        _ballM.Locked = true; // ChooseNumber la desbloquea al mostrar el siguiente numero
        _ballM.textChild.text = "-----";
        _ballTrue.active = false;
        _ballFalse.active = false;
        _ball0.active = true;
        _activoAnim = true;
        _aciertos = 0;
        _intentos = 0;
        _aciertosText.text = "0";
        _intentosText.text = "0";

        for (int i = 0; i < borrado2.Length; i++)  //Devolver a "Nums" los numeros guardados en "borrado2"
        {

            if (borrado2[i] != 0)
            {
                Nums[i] = borrado2[i];
                borrado2[i] = 0;
            }
        }
        for (int i = 0; i < borrado1.Length; i++) //Devolver a "NumsTrue" los numeros guardados en "borrado1"
        {

            if (borrado1[i] != 0)
            {
                NumsTrue[i] = borrado1[i];
                borrado1[i] = 0;
            }
        }
    }

}
