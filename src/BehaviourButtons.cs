/*
 * Makes each answer button usable once: a click swaps its sprite for the next numbered variant,
 * disables the button and reports its true/false state to ControlActividad.Calificar.
 */
using UnityEngine;
using UnityEngine.UI;

public class BehaviourButtons : MonoBehaviour
{
    private int _intentos;

    [Header("True or False")]
    [SerializeField]
    public bool state; //True or False

    [SerializeField]
    private ControlActividad _controlActividad;

    void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(ChangeSpriteButton); 
    }

    void ChangeSpriteButton() //cambia el color en funcion cuando se hace clic
    {
        // Sprite names need three dash-separated parts with an integer last, e.g. "btn-a-0" loads
        // "Sprites/Botones/btn-a-1" from Resources.
        string[] nameSprite = gameObject.GetComponent<Button>().image.sprite.name.Split('-');
        int num = int.Parse(nameSprite[2]) +1;
        string path = "Sprites/Botones/"+ nameSprite[0] +"-"+ nameSprite[1] +"-"+ num.ToString();
        gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(path);
        gameObject.GetComponent<Button>().interactable = false;
        _controlActividad.Calificar(state);

    }
}
