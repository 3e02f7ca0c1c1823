using UnityEngine;

public class cameraScript : MonoBehaviour
{
    public GameObject[] elementosNavegacion;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
    }

}
