/*
 * Collects the tag strings that scripts compare against GameObject tags. Each value has to match a
 * tag defined in the project character for character, because tag comparison is case-sensitive.
 */
namespace Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Misc
{
    /// <summary>
    /// Clase con la implementación de  los tags NOTA:No escribir en mayúsculas, las mayúsculas están puestas en cada variable para facilitar la lectura
    /// </summary>
    public static class TAGS
    {
        /// <summary>
        /// Tag del objeto actividad
        /// </summary>
        public static string ACTIVIDAD_TAG = "actividad";

        /// <summary>
        /// Tag del objeto salir
        /// </summary>
        public static string SALIR_TAG = "salir";

        /// <summary>
        /// Tag del objeto desempeño
        /// </summary>
        public static string DESEMPEÑO_TAG = "desempeño";

        /// <summary>
        /// Tag del objeto de inicio
        /// </summary>
        public static string INICIO_TAG = "inicio";

        /// <summary>
        /// Tag del objeto informacion
        /// </summary>
        public static string INFORMACION_TAG = "informacion";

        /// <summary>
        /// Tag del objeto Player
        /// </summary>
        public static string PLAYER_TAG = "Player";

        /// <summary>
        /// Tag de la moneda correcta
        /// </summary>
        public static string COIN_RIGHT = "CoinRight";


        /// <summary>
        /// This is the counterpart of COIN_RIGHT for the wrong coin.
        /// </summary>
        public static string COIN_WRONG = "CoinWrong";

        /// <summary>
        /// From here on, values are capitalized, unlike the first group of tags, and they must be
        /// matched exactly as written.
        /// </summary>
        public static string CORRECTA = "Correcta";

        public static string INCORRECTA = "Incorrecta";

        public static string TECHO = "Techo";

        public static string PISO = "Piso";

        public static string ESTRELLA = "Estrella";

        /// <summary>
        /// The spelling "Navegation" has to stay as written, because the matching scene tag must be
        /// identical.
        /// </summary>
        public static string NAVEGATION_MANAGER = "NavegationManager";

        public static string SCORE_MANAGER = "ScoreManager";

        public static string FXAUDIO = "FxAudio";

        public static string NUMERO = "Numero";

        public static string REGLETA = "Regleta";


    }


}
