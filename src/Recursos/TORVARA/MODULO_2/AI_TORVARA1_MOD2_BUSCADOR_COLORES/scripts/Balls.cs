/*
 * One tappable ball in the colour-matching game. Awake saves its starting id, group, size, sprites
 * and position for ActivityManager.ResetAll, and after 3 seconds it shows its inactive sprite and
 * accepts taps. Update turns seleccionado and verificado into a sprite on every frame. A tap on an
 * enabled ball shows the selection sprite, disables the ball and passes it to
 * ActivityManager.AdicionarElementos.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA1_MOD2_BUSCADOR_COLORES.scripts
{
    public class Balls : MonoBehaviour, IPointerDownHandler
    {
        public int id;
        public int grupo;
        public int cantidad_grupo;
        /// <summary>
        /// seleccionado 0 shows imagenInactivo and sets habilitado on every frame. 1 marks a tap, 2
        /// shows imagenInicial, and 3, set by ResetAll, matches no branch.
        /// </summary>
        public int seleccionado;
        public int fila;

        public int idOriginal;
        public int grupoOriginal;
        public int cantidad_grupoOriginal;

        /// <summary>
        /// Taps are ignored while habilitado is false. It is false from Awake until the 3-second
        /// coroutine ends.
        /// </summary>
        public bool habilitado;
        public bool verificado;
        public bool inactivo;

        private Image imagenActual;

        //Imagenes que tendra las bolas
        public Sprite imagenSeleccion;
        public Sprite imagenRespuesta;
        public Sprite imagenInicial;
        public Sprite imagenInactivo;
        public Sprite originalImage;
        public Sprite originalAnswer;
        public Sprite OriginalSeleccion;

        [SerializeField]
        private ActivityManager activityManager;
        public global::AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio.FXAudio _FxAudio;
        public Vector2 OriginalPosition;
        /// <summary>
        /// ResetAll sets reset to 1. The next OnEnable then restarts the reveal delay and sets it
        /// back to 0.
        /// </summary>
        public int reset;

        void Awake()
        {
            imagenActual = gameObject.GetComponent<Image>();
            originalImage = imagenActual.sprite;
            originalAnswer = imagenRespuesta;
            OriginalSeleccion = imagenSeleccion;
            habilitado = false;
            idOriginal = id;
            grupoOriginal = grupo;
            cantidad_grupoOriginal = cantidad_grupo;
            // Only x and y are kept. When ResetAll assigns this Vector2 back, the position's z
            // becomes 0.
            OriginalPosition = new Vector2(transform.position.x, transform.position.y);

            StartCoroutine(changeImageInactive());
        }

        // Start is called before the first frame update
        void Start()
        {
            Debug.Log("asdw");
        }

        // Update is called once per frame
        void Update()
        {
            if (seleccionado == 0)
            {
                imagenActual.sprite = imagenInactivo;
                habilitado = true;
            }

            if (seleccionado == 2)
            {
                imagenActual.sprite = imagenInicial;
            }

            // verificado is checked last, so its sprite wins over the others. The component then
            // disables itself, and Update stops running.
            if (verificado == true)
            {
                imagenActual.sprite = imagenRespuesta;
                this.enabled = false;
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            // Setting 1 keeps Update's seleccionado-0 branch from enabling the ball again on the
            // next frame.
            seleccionado = 1;
            SeleccionarImagen(1);
        }
        public void SeleccionarImagen(int select)
        {
            if (habilitado == true && select == 1)
            {
                _FxAudio.PlayAudio(0);
                imagenActual.sprite = imagenSeleccion;
                habilitado = false;
                activityManager.AdicionarElementos(this.gameObject);
            }
        }

        /// <summary>
        /// Waits 3 seconds of scaled time, then shows the inactive sprite and allows taps.
        /// </summary>
        IEnumerator changeImageInactive()
        {
            yield return new WaitForSeconds(3f);

            imagenActual.sprite = imagenInactivo;
            habilitado = true;
            seleccionado = 0;
        }

        /// <summary>
        /// Deactivating a GameObject stops its coroutines, so after a reset the delay is started
        /// again here.
        /// </summary>
        private void OnEnable()
        {
            if (reset == 1)
            {
                habilitado = false;
                StartCoroutine(changeImageInactive());
                reset = 0;
            }
        }

    }
}
