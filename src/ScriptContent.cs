/*
 * ResetearPosition moves this object to world y 0 while keeping x; the Vector2 assignment also
 * sets z to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptContent : MonoBehaviour
{
    public Scrollbar _Scrollbar;

    void Start ()
    {

        
    }
	

	void Update ()
    {
		
	}

    public void ResetearPosition()
    {
        transform.position = new Vector2(transform.position.x, 0);
    }
}
