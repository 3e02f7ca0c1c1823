/*
 * Writes ControlPregunta's aciertos to the "aciertos" PlayerPrefs key, which
 * Activity_Manager_cueva reads into the score. Start and delete_player_prefs wipe every saved
 * preference.
 */
using UnityEngine;

public class player_pref : MonoBehaviour
{

    [SerializeField]
    private ControlPregunta _controlPregunta;
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.DeleteAll();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void obtenerPlayerPref()
    {
        PlayerPrefs.SetInt("aciertos", _controlPregunta.aciertos);
    }
    public void delete_player_prefs()
    {
        PlayerPrefs.DeleteAll();
    }

}
