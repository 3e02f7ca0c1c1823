using UnityEngine;
using UnityEngine.UI;

public class drops : MonoBehaviour
{

    public int id;

	// Use this for initialization
	void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
