/*
 * Scrolls a vertical column of word labels downward in fixed steps when the handle event fires,
 * and wraps it back to the top. Rotate runs a fast phase, then a random, slowing phase, and only
 * then sets rowStopped. Update runs every frame, including during a spin. It matches the column's
 * y position against a fixed position for each word. A match fills stoppedSlot and palabraCorrecta
 * and turns the word blue if its text_script is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Row : MonoBehaviour {


    /// <summary>
    /// Step count of the slow phase, always a multiple of 3 between 60 and 99.
    /// </summary>
    public int randomValue;
    public float timeInterva;
    public bool rowStopped;
    public bool palabraCorrecta;
    /// <summary>
    /// Name of the word matched this frame, or empty when the position falls between bands.
    /// </summary>
    public string stoppedSlot;

    public Vector2 original;

    public List <GameObject> palabras;

    /// <summary>
    /// Once the world y drops below positionComparacion, the column is snapped back up to
    /// posicionInicial before the next step.
    /// </summary>
    public float positionComparacion;
    public float posicionInicial;
    public float pasos;
    /// <summary>
    /// Half-width of the band around each word position in Update; when bands overlap, the first
    /// listed word wins.
    /// </summary>
    public float diferencia;
    public float diferencia_superior;

    void Start () {        
        rowStopped = true;
        // Static subscription, removed again in OnDestroy so a destroyed row is not called.
        GameControl_Slot.HandlePulled += StartRotating;
    }

    void StartRotating () {
        stoppedSlot = string.Empty;
        StartCoroutine ("Rotate");
        // StartCoroutine runs Rotate up to its first yield before returning, so this records the
        // position after the first step.
        original = transform.localPosition;
    }
    
    
    IEnumerator Rotate () {
        rowStopped = false;
        // A wait this short still lasts at least one frame, so the 30 fast steps advance about one
        // per frame.
        timeInterva = 0.00025f;
        for (int i = 0; i < 30; i++) {
            if (GetComponent<RectTransform> ().position.y < positionComparacion) {
                GetComponent<RectTransform> ().position = new Vector2 (GetComponent<RectTransform> ().position.x, posicionInicial);
            }
            transform.position = new Vector2 (transform.position.x, transform.position.y - pasos);
            yield return new WaitForSeconds (timeInterva);
            
        }

        // Random.Range with ints excludes the maximum, giving 60 to 99.
        randomValue = Random.Range (60, 100);

        // Rounds up to a multiple of 3: 61 becomes 63, 62 becomes 63, and 60 stays.
        switch (randomValue % 3) {
            case 1:
                randomValue += 2;
                break;
            case 2:
                randomValue += 1;
                break;
        }


        // The wrap test comes before the step, so the column can sit up to one step below
        // positionComparacion.
        for (int i = 0; i < randomValue; i++) {

            if (GetComponent<RectTransform> ().position.y < positionComparacion) {
                GetComponent<RectTransform> ().position = new Vector2 (GetComponent<RectTransform> ().position.x, posicionInicial);
            }

            transform.position = new Vector2 (transform.position.x, transform.position.y - pasos);
            // Waits lengthen by quarters of the run; for randomValue 60 the thresholds are 15, 30,
            // 45 and 57, so steps 58 and 59 wait 0.2 s.
            if (i > Mathf.RoundToInt (randomValue * 0.25f)) {
                timeInterva = 0.05f;
            }
            if (i > Mathf.RoundToInt (randomValue * 0.5f)) {
                timeInterva = 0.1f;
            }
            if (i > Mathf.RoundToInt (randomValue * 0.75f)) {
                timeInterva = 0.15f;
            }
            if (i > Mathf.RoundToInt (randomValue * 0.95f)) {
                timeInterva = 0.2f;
            }

            yield return new WaitForSeconds (timeInterva);
        }
        // Reached only after the last slow step has finished its wait.
        rowStopped = true;
    }


    void OnDestroy () {
        GameControl_Slot.HandlePulled -= StartRotating;
    }

    void Update () {


        // Checks run in a fixed order and stop at the first band containing the y position; each
        // band pairs a word name with its right or wrong flag.
        if (this.transform.position.y >= 3630.9f - diferencia && this.transform.position.y <= 3630.9f + diferencia) {
            stoppedSlot = "Cambio";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = false;
            return;
        }
        if (this.transform.position.y >= 3103.9 - diferencia && this.transform.position.y <= 3103.9 + diferencia) {
            stoppedSlot = "Hasta";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = true;
            return;
        }
        if (this.transform.position.y >= 2517.9 - diferencia && this.transform.position.y <= 2517.9 + diferencia) {
            stoppedSlot = "Marchado";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = false;
            return;
        }

        if (this.transform.position.y >= 2019.9 - diferencia && this.transform.position.y <= 2019.9 + diferencia) {
            stoppedSlot = "Ambiente";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = true;
            return;
        }
        if (this.transform.position.y >= 1551.9 - diferencia && this.transform.position.y <= 1551.9 + diferencia) {
            stoppedSlot = "Cuidado";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = false;
            return;
        }
        if (this.transform.position.y >= 1054.9 - diferencia && this.transform.position.y <= 1054.9 + diferencia) {
            stoppedSlot = "Importancia";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = true;
            return;
        }
        if (this.transform.position.y >= 615.9 - diferencia && this.transform.position.y <= 615.9 + diferencia) {
            stoppedSlot = "Toma";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = true;
            return;
        }
        if (this.transform.position.y >= 117.9 - diferencia && this.transform.position.y <= 117.9 + diferencia) {
            stoppedSlot = "Medidas";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = false;
            return;
        }

        if (this.transform.position.y >= -380.1 - diferencia && this.transform.position.y <= -380.1 + diferencia) {
            stoppedSlot = "Para";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = true;
            return;
        }
        if (this.transform.position.y >= -878.0999 - diferencia && this.transform.position.y <= -878.0999 + diferencia) {
            stoppedSlot = "Bogotá";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = true;
            return;
        }
        if (this.transform.position.y >= -1376.1 - diferencia && this.transform.position.y <= -1376.1 + diferencia) {
            stoppedSlot = "Gritan";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = false;
            return;
        }

        if (this.transform.position.y >= -1873.1 - diferencia && this.transform.position.y <= -1873.1 + diferencia) {
            stoppedSlot = "Arengas";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = true;
            return;
        }
        if (this.transform.position.y >= -2400.1 - diferencia && this.transform.position.y <= -2400.1 + diferencia) {
            stoppedSlot = "Cima";
            ChangeColorWord (stoppedSlot);
            palabraCorrecta = true;
            return;
        }

        // No band matched, so stoppedSlot is cleared while palabraCorrecta keeps its last value.
        ChangeColorText ();
    }

    public void ChangeColorText () {
        stoppedSlot = string.Empty;
    }

    public void ChangeColorWord (string palabra) {
        // Looks the label up by GameObject name; a missing object leaves colours untouched, and a
        // found one needs text_script and Text components.
        if (GameObject.Find (palabra) != null && GameObject.Find (palabra).GetComponent<text_script> ().habilitado) {
            GameObject.Find (palabra).GetComponent<Text> ().color = Color.blue;
        }
    }
}
