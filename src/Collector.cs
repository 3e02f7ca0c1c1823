/*
 * Destroys any object tagged "Orc" that enters this 2D trigger.
 */
using UnityEngine;

public class Collector : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D target)
	{
		if (target.tag == "Orc")
		{
			Destroy(target.gameObject);
		}
	}
		
}
