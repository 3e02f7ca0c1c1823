/*
 * A piece of the word tower; Hover_Ground turns enablePiece off while the intro plays.
 */
using UnityEngine;

namespace Recursos.TORVARA.TORRE_DE_PALABRAS.scripts
{
    public class Pieces : MonoBehaviour
    {
        public bool enablePiece;
    }
}
