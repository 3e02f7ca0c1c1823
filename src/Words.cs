using UnityEngine;

public class Words : MonoBehaviour
{

    public Vector3 OriginalPosition;
    public bool seleccionado;
    public bool activado = true;




    // Start is called before the first frame update
    void Start()
    {
        OriginalPosition = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
