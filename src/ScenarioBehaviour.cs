/*
 * Moves its object 0.008 units toward negative z every physics step; answer marks it as a correct
 * zone.
 */
using UnityEngine;

public class ScenarioBehaviour : MonoBehaviour
{
    [SerializeField]
    public bool answer;
    void FixedUpdate()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.008f);
    }
}
