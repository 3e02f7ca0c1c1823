/*
 * Repaints its own Text every frame, black when habilitado is set and yellow when not; Row may
 * also recolour enabled words blue.
 */
using UnityEngine;
using UnityEngine.UI;

public class text_script : MonoBehaviour {

    public bool habilitado;

	// Update is called once per frame
	void Update () {
		if(habilitado){
            GetComponent<Text>().color = Color.black;
        }
        else{
            GetComponent<Text>().color = Color.yellow; 
        }
	}
}
