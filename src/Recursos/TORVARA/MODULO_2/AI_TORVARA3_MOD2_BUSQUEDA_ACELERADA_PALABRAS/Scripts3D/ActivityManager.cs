/*
 * Labels each checkpoint's three TextMesh children with two wrong words and one right word, drawn
 * at random without repeats, then tallies answers. The caller passes calificar the chosen word's
 * collider and whether it was right. calificar updates counts, labels, score and sound, and turns
 * off all three words at that checkpoint through disablePalabras. It then lets GoToDesempeno move
 * navigation forward once enough answers are in.
 */
using System.Linq;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using UnityEngine;
using UnityEngine.UI;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA3_MOD2_BUSQUEDA_ACELERADA_PALABRAS.Scripts3D
{
    public class ActivityManager : MonoBehaviour
    {
        public GameObject[] palabrasCorrectas;
        public GameObject[] palabrasIncorrectas;
        public GameObject[] checkPoints;
        public int index,index1,index2;
        /// <summary>
        /// Thresholds checked in GoToDesempeno; reaching either one, or four answers in all,
        /// advances navigation.
        /// </summary>
        public int intentosTotal = 4;
        public int AciertoTotal = 4;
        public int intentos;
        public int aciertos;
        public Text textoAcierto;
        public Text textoIntentos;
        public int respuestas;
        [SerializeField] private NavegationManager _navegationManager;
        [SerializeField] private  global::AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio.FXAudio _fxAudio;
        [SerializeField] private ScoreManager _scoreManager;
        

        // Start is called before the first frame update
        void Start()
        {
            for (int i = 0; i < checkPoints.Length; i++)
            {
                // Random.Range on ints excludes the upper bound, so the index is always valid, and
                // the chosen word is then removed so no checkpoint repeats it. palabrasIncorrectas
                // must hold at least two words per checkpoint and palabrasCorrectas one, or
                // indexing an emptied array throws.
                index = Random.Range(0, palabrasIncorrectas.Length);
                checkPoints[i].transform.GetChild(0).GetComponent<TextMesh>().text =
                    palabrasIncorrectas[index].transform.GetComponent<TextMesh>().text;
                // Each array is replaced by a shortened copy, so the inspector-assigned arrays
                // shrink as Start runs.
                palabrasIncorrectas = palabrasIncorrectas.Where((val, idx) => idx != index).ToArray();

                index1 = Random.Range(0, palabrasIncorrectas.Length);
                checkPoints[i].transform.GetChild(1).GetComponent<TextMesh>().text =
                    palabrasIncorrectas[index1].transform.GetComponent<TextMesh>().text;
                palabrasIncorrectas = palabrasIncorrectas.Where((val, idx) => idx != index1).ToArray();

                // The right word always goes on child 2, after the two wrong ones.
                index2 = Random.Range(0, palabrasCorrectas.Length);
                checkPoints[i].transform.GetChild(2).GetComponent<TextMesh>().text =
                    palabrasCorrectas[index2].transform.GetComponent<TextMesh>().text;
                palabrasCorrectas = palabrasCorrectas.Where((val, idx) => idx != index2).ToArray();
            }
        }

        // Update is called once per frame
        void Update()
        {
        
        }

        public void calificar(Collider palabra, bool respuesta)
        {
            respuestas = respuestas + 1;
            if (respuesta)
            {
                aciertos = aciertos + 1;
                _scoreManager.IncreaseScore();
                textoAcierto.text = aciertos.ToString();
                _fxAudio.PlayAudio(2);
                disablePalabras(palabra);
            }
            else
            {
                intentos = intentos + 1;
                textoIntentos.text = intentos.ToString();
                _fxAudio.PlayAudio(1);
                disablePalabras(palabra);
            }


            GoToDesempeno(aciertos, intentos);
        }

        public void disablePalabras(Collider pal)
        {
            Debug.Log(pal.gameObject.transform.parent.name);
            // Assumes the chosen word is a direct child of its checkpoint and that the first three
            // children all carry Words; clearing activado on each stops further answers at that
            // checkpoint.
            for (int i = 0; i < 3; i++)
            {
                pal.gameObject.transform.parent.transform.GetChild(i).GetComponent<Words>().activado = false;
            }
        }

        public void GoToDesempeno(int aciertos, int intentos)
        {
            print(aciertos + "/" + intentos);
            // With the default totals of 4, aciertos or intentos can only reach 4 on the fourth
            // answer, when respuestas is also 4. For example, hit, miss, hit, hit gives respuestas
            // 4 and aciertos 3.
            if (respuestas == 4)
            {
                _navegationManager.Forward(2);
            }
            if (aciertos == AciertoTotal || intentos == intentosTotal)
            {
                _navegationManager.Forward(2);
            }
        }
    }
}
