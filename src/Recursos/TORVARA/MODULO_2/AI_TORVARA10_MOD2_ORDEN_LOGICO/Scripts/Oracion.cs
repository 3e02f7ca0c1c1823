/*
 * Holds a sentence's level number and its correct and incorrect sprites, and captures the Image's
 * starting sprite in Start so the activity manager can restore it on reset.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA10_MOD2_ORDEN_LOGICO.Scripts
{
    public class Oracion : MonoBehaviour
    {
        public int nivel;
        public Image imagenOriginal;
        [SerializeField]
        public Sprite imagenRespuestaCorrecta;
        [SerializeField]
        public Sprite imagenRespuestaIncorrecta;
        private Sprite spriteOriginal;

        /// <summary>
        /// While spriteOriginal is still null, such as before Start has run, falls back to
        /// imagenOriginal's current sprite.
        /// </summary>
        public Sprite SpriteOriginal
        {
            get { return spriteOriginal != null ? spriteOriginal : imagenOriginal.sprite; }
        }

        // Start is called before the first frame update
        void Start()
        {
            imagenOriginal = GetComponent<Image>();
            spriteOriginal = imagenOriginal.sprite;
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
