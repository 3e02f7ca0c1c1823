/*
 * A self-repeating coroutine spawns, about half the time, one random orc prefab at each of the
 * first two spawn points, then waits 2 to 8 whole seconds.
 */
using System.Collections;
using UnityEngine;

public class Spawner : MonoBehaviour
{		
	public Transform[] spawnPoints;
	public GameObject[] orcs;
	void Start()
	{
		StartCoroutine(SpawnOrc());
	}

	IEnumerator SpawnOrc()
	{
		int randomOrc = UnityEngine.Random.Range(0, orcs.Length);
		
		if(Random.value > 0.5)
		{
			Instantiate(orcs[randomOrc], spawnPoints[0].position, Quaternion.identity);
			Instantiate(orcs[randomOrc], spawnPoints[1].position, Quaternion.identity);
		}
		
		yield return new WaitForSeconds(UnityEngine.Random.Range(2, 9));
		StartCoroutine(SpawnOrc());
	}
}
