/*
 * Plays the activity's sound effects: 0 a tap, 1 a wrong answer, 2 a right one.
 */
namespace AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio
{
    public class FXAudio : global::Audio.MainAudios
    {
        public void PlayAudio(int index)
        {
            PlayMainAudio(index);
        }
    }
}
