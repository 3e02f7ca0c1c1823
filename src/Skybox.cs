/*
 * Loads three skydome materials from Resources and, every frame, picks one by the local clock
 * hour.
 */
using System.Collections.Generic;
using UnityEngine;

public class Skybox : MonoBehaviour
{
    System.DateTime now;

    Material _material, _material2, _material3;


    public List<GameObject> palabras;
    // Start is called before the first frame update
    void Start()
    {
         _material = Resources.Load("Materials/Skydome_Day", typeof(Material)) as Material;
        _material2 = Resources.Load("Materials/New Material", typeof(Material)) as Material;
        _material3 = Resources.Load("Materials/Skydome_Sunset", typeof(Material)) as Material;
    }

    // Update is called once per frame
    void Update()
    {
         now = System.DateTime.Now;

        // Hours 0 to 12 use the day material, 13 to 17 the sunset material, and 18 to 23 the third
        // material; for example, at 15:30 Hour is 15, so the sunset material is applied.
        if (now.Hour >= 0 && now.Hour <= 12)
        {
            gameObject.GetComponent<MeshRenderer>().material = _material;

        }

        if (now.Hour > 12 && now.Hour < 18) {
            gameObject.GetComponent<MeshRenderer>().material = _material3;


        }

        if (now.Hour >= 18 && now.Hour > 0) {
            gameObject.GetComponent<MeshRenderer>().material = _material2;
        }

    }
}
