/*
 * Holds the question number that MostrarPregunta matches against a gate's numero.
 */
using UnityEngine;

public class PreguntaPergamino : MonoBehaviour
{
    public int numero;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
