/*
 * Serializable bundle of one marker's settings: its OBJETO script, page name, interface object, 3D
 * model and audio source.
 */
using UnityEngine;

[System.Serializable]
public class Marcador
{
    public OBJETO Marcadores_Script;
    public string Marcadores_Paginas;

    public GameObject GUI;
    public GameObject ELEMENTO_3D;
    public AudioSource AUDIO;
}
