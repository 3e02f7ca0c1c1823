/*
 * Runs a slot-style word game. Space or girar starts the handle coroutine, which tilts the handle,
 * raises the static HandlePulled event for its subscribers, then tilts the handle back. When a
 * result is checked, the word in row 0's stopped slot is looked up by object name, and the answer
 * flag decides the outcome: a correct row adds 100 points and a wrong one costs a credit. Update
 * clears the prize and the checked flag whenever row 0 is spinning.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class GameControl_Slot : MonoBehaviour, IPointerDownHandler
{
    //************************************************
    //           Variables Rows
    //************************************************
    [SerializeField] Row[] _rows;
    //************************************************
    //       variables de los objetos del juego
    //************************************************
    [SerializeField] Transform handle;
    public int creditos = 5;
    int prizeValue;

    bool resultChecked;
    //************************************************
    //      variables textos UI
    //************************************************
    public GameObject botonCalificar;
    public Text textPrize;
    public Text textCredits;

    public string palabra;

    



    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Resets the per-spin state on every frame that row 0 is moving, so each stop starts from
        // a zero prize and an unchecked result.
        if (_rows[0].rowStopped == false)
        {
                prizeValue = 0;
                resultChecked = false;
        }
        
        if (Input.GetKeyDown(KeyCode.Space))
        {
            girar();
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
       
    }
    public void girar()
    {
        // Only row 0's state gates a new pull, so a pull is refused while that row spins.
        if (_rows[0].rowStopped == true )
        {
                StartCoroutine("PullHandle");
        }
    }
    IEnumerator PullHandle()
    {
        //***********************************************
        // Efecto de La palança del juego
        //***********************************************
        for (int i = 0; i < 15; i += 5)
        {
            handle.Rotate(0, 0, i);
            yield return new WaitForSeconds(0.1f);


        }
        //referencia de los rows con el efecto de resorte de la palança
        HandlePulled();

        for (int i = 0; i < 15; i += 5)
        {
            handle.Rotate(0, 0, -i);
            yield return new WaitForSeconds(0.1f);


        }


    }
    public void CheckResults()
    {

        palabra = _rows[0].stoppedSlot;
        FindGameObject(palabra, _rows[0].palabraCorrecta);
            resultChecked = true;
        
        
    }
    public void addPrize()
    {
        prizeValue += 100;
        textPrize.text = "Puntos: " + prizeValue;
    }
    public void substactCoind()
    {
        creditos--;
        textCredits.text = "Créditos: "+creditos;
    }
    /// <summary>
    /// The empty delegate lets HandlePulled be invoked with no subscribers and no null check.
    /// </summary>
    public static event System.Action HandlePulled = delegate { };

    public void FindGameObject(string palabra, bool respuesta)
    {
        
        // Find returns null when no object has that name. Because habilitado is cleared in both
        // branches, each word is graded only once.
        if (GameObject.Find(palabra)!= null && GameObject.Find(palabra).GetComponent<text_script>().habilitado == true)
        {
            if (respuesta == true)
            {
                addPrize();
                GameObject.Find(palabra).GetComponent<text_script>().habilitado = false;
            }
            else
            {
                substactCoind();
                GameObject.Find(palabra).GetComponent<text_script>().habilitado = false;
            }
        }
        
    }
}
