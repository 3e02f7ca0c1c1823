/*
 * Moves an orc at constant speed across the screen: one starting at positive x faces and walks
 * left, otherwise it faces and walks right.
 */
using UnityEngine;

public class Orc : MonoBehaviour
{
    private Rigidbody2D orcBody;
    private bool rightSide;
    public float speed = 4.0f;

    // Use this for initialization
    void Start()
    {
        orcBody = GetComponent<Rigidbody2D>();
        // The side is fixed once at Start, and x exactly 0 counts as the left side.
        if (transform.position.x > 0)
        {
            rightSide = true;
        }
        else
        {
            rightSide = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (rightSide)
        {
            Vector3 temp = transform.localScale;
            temp.x = -1f;
            transform.localScale = temp;
            orcBody.velocity = Vector2.left * speed;
        }
        else
        {
            Vector3 temp = transform.localScale;
            temp.x = 1f;
            transform.localScale = temp;
            orcBody.velocity = Vector2.right * speed;
        }
    }
}
