/*
 * Keeps elemento2D's Image fully opaque while activo is true and at alpha 100 of 255 otherwise,
 * reapplying the colour every frame. Start clears activo, so the image begins dimmed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Elementos : MonoBehaviour
{
    public bool activo;
    public GameObject elemento2D;
    // Start is called before the first frame update
    void Start()
    {
        activo = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (activo)
        {
            elemento2D.gameObject.GetComponent<Image>().color = new Color32(255,255,255,255);
        }
        if (!activo)
        {
            elemento2D.gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 100);
        }
    }
}
