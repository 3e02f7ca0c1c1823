/*
 * Grades the 2D part of the fast word search exactly as MainActivity grades the numbers; its
 * saved "correctas" and "intentos" feed the 3D part.
 */
namespace Recursos.TORVARA.MODULO_2.AI_TORVARA3_MOD2_BUSQUEDA_ACELERADA_PALABRAS.Scripts3D
{
    public class ActiviManager_2D : Recursos.TORVARA.MODULO_2.AI_TORVARA7_MOD2_LECTURA_MOVIMIENTO1.Scripts.MainActivity
    {
    }
}
