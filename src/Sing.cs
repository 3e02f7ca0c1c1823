/*
 * Shows a dialog while the Player-tagged object is inside this trigger, where Space toggles the
 * box and writes dialog into it. CalificarPregunta grades only when the given answer matches
 * respuesta, marking the question done and hiding the box. After that, Space no longer opens the
 * box; a wrong answer changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sing : MonoBehaviour
{
    public GameObject dialogBox;
    public Text dialogText;
    public string dialog;
    public bool playerActive;

    public bool respuesta;
    public bool calificada;

  
    void Start ()
    {
		
	}
	

	void Update ()
    {
		if(Input.GetKeyDown(KeyCode.Space) && playerActive == true && calificada == false)
        {
            if(dialogBox.activeInHierarchy == true)
            {
                dialogBox.active = false;
            }
            else
            {
                
                dialogBox.active = true;
                dialogText.text = dialog;
            }
           
        }
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.CompareTag("Player"))
        {
            print("player in range");
            playerActive = true;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            print("Pleayer left range");
            playerActive = false;
        }
    }

    public void CalificarPregunta(bool rta)
    {
        if(rta == respuesta)
        {
            calificada = true;
            dialogBox.active = false;
        }
    }
}
