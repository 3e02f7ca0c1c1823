/*
 * Freezes game time while this object's AudioSource plays: each Update sets timeScale to 0 during
 * playback, and once it stops, restores 1 and hides the object, whose Update then no longer runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Recursos.TORVARA.MODULO_2.AI_TORVARA3_MOD2_BUSQUEDA_ACELERADA_PALABRAS.Scripts3D
{
public class HoverGround3D : MonoBehaviour
{
    private AudioSource _audioSource;
    private float duration, actualTime;
    void Start()
    {
        _audioSource = gameObject.GetComponent<AudioSource>();
        duration = _audioSource.clip.length;
    }

    void Update()
    {
        actualTime = _audioSource.time;
        if (!_audioSource.isPlaying)
        {
            gameObject.SetActive(false);
            Time.timeScale = 1.0f;
        }
        else
        {
            gameObject.SetActive(true);
            Time.timeScale = 0.0f;
        }
    }
}
}
