/*
 * Runs a word-grading round. Each calificarPalabra call counts an attempt, resets the word objects
 * in grupo to their start positions, scores the answer, loads new sprites and reactivates the
 * words. PosicionarPalabras draws sprites from two pools that shrink each round, and IrDesempeno
 * ends the activity when attempts or hits reach their totals.
 */
using System.Linq;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;
using Recursos.TORVARA.MODULO_2.AI_TORVARA4_MOD2_SALTOS_OJO.Scripts;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ControllerManager : MonoBehaviour
{

    public GameObject[] palabrasCorrectas;
    public GameObject[] palabrasIncorrectas;
    public GameObject[] grupo;
    public int intentos, aciertos, total_intentos, total_aciertos;

    public Text texto_aciertos, texto_intentos;

    int index, index1, index2;


    [SerializeField]
    private NavegationManager _navegationManager;
    [SerializeField]
    private ScoreManager _scoreManager;
    [SerializeField]
    private FXAudio _fxAudio;
    // Start is called before the first frame update
    void Start()
    {
        PosicionarPalabras();
    }

    public void calificarPalabra(bool var)
    {
        intentos++;
        texto_intentos.text = intentos.ToString();

        // Words are disabled before grading and re-enabled after new sprites are set, so none is
        // active while the pools change.
        for(int i = 0; i < grupo.Length; i++)
        {
            grupo[i].GetComponent<palabra>().activo = false;
            grupo[i].transform.position = grupo[i].GetComponent<palabra>().posicion_original;

           
        }

        if (var == true)
        {
            _fxAudio.PlayAudio(2);
            aciertos++;
            texto_aciertos.text = aciertos.ToString();
            _scoreManager.IncreaseScore();

            

        }
        else
        {
            _fxAudio.PlayAudio(1);
        }
        PosicionarPalabras();
        for(int i = 0; i < grupo.Length; i++)
        {
            grupo[i].GetComponent<palabra>().activo = true ;
        }
        IrDesempeno(intentos, aciertos);

        


    }

    public void PosicionarPalabras() {

        if (palabrasCorrectas.Length > 0) {


            // Random.Range with ints excludes the upper bound, so with 3 words left index is 0, 1
            // or 2.
            index = Random.Range(0, palabrasCorrectas.Length);

            grupo[0].transform.GetComponent<SpriteRenderer>().sprite = palabrasCorrectas[index].GetComponent<SpriteRenderer>().sprite;
            // Removing the used sprite keeps it from repeating; once all correct words are used,
            // the sprites stop changing.
            palabrasCorrectas = palabrasCorrectas.Where((val, idx) => idx != index).ToArray();

            // index1 is never assigned here, so it stays 0, and the first remaining incorrect word
            // is used and removed each round.
            grupo[1].transform.GetComponent<SpriteRenderer>().sprite = palabrasIncorrectas[index1].GetComponent<SpriteRenderer>().sprite;
            palabrasIncorrectas = palabrasIncorrectas.Where((val, idx) => idx != index1).ToArray();
        }

    }

    public void IrDesempeno(int intentos, int aciertos)
    {
        // Either limit ends the round; for example, total_intentos 10 and total_aciertos 6 end it
        // at the sixth hit, even after only 6 attempts.
        if (intentos == total_intentos || aciertos == total_aciertos)
        {
            //Limpiar el escenario
            GameObject[] orcList = GameObject.FindGameObjectsWithTag("Orc");
            foreach (GameObject orc in orcList)
                Destroy(orc);

            for(int i = 0; i < grupo.Length; i++)
            {
                grupo[i].GetComponent<palabra>().activo = false;
            }
            print(PlayerPrefs.GetInt("aciertosPrimera"));
            // Adds the hits stored by the question step under aciertosPrimera to the score before
            // advancing.
            _scoreManager._rightAnswer += PlayerPrefs.GetInt("aciertosPrimera");
            _navegationManager.Forward(0.5f);

        }
    }

    public void resteAll()
    {
        aciertos = 0;
        intentos = 0;

        texto_aciertos.text = "0";
        texto_intentos.text = "0";
    }
}
