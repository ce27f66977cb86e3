/*
 * Spawns an endless stream of enemies: Start waits startDelay seconds, then a coroutine repeatedly
 * picks one of three prefabs and instantiates it here with that prefab's own Euler rotation.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spawn_enemy : MonoBehaviour
{
	public GameObject enemy1;	
	public GameObject enemy2;	
	public GameObject enemy3;	
	
	public float startDelay=1.0f;
	public float timeInterval=5.0f;
	
	
	
	public int enemy1xRotation;
	public int enemy1yRotation;
	public int enemy1zRotation;
	
	public int enemy2xRotation;
	public int enemy2yRotation;
	public int enemy2zRotation;
	
	public int enemy3xRotation;
	public int enemy3yRotation;	
	public int enemy3zRotation;
	
	public object randomEnemy;
	
	// -----
	IEnumerator Start()
    {
        yield return new WaitForSeconds(startDelay);
        StartCoroutine(SpawnEnemy());	
	}
	
	public IEnumerator SpawnEnemy()
	{		
		for (;;)
		{
			// The wait comes before each spawn, so with the defaults the first enemy appears at 1
			// + 5 = 6 seconds.
			yield return new WaitForSeconds(timeInterval);			
			
			// The int overload excludes its upper bound, giving 1, 2 or 3; the boxed result is
			// compared with Equals.
			randomEnemy = Random.Range(1, 4);					
			
			if (randomEnemy.Equals(1)) {Instantiate(enemy1,transform.position,Quaternion.Euler(enemy1xRotation,enemy1yRotation,enemy1zRotation));}
			
			if (randomEnemy.Equals(2)) {Instantiate(enemy2,transform.position,Quaternion.Euler(enemy2xRotation,enemy2yRotation,enemy2zRotation));}
			
			if (randomEnemy.Equals(3)) {Instantiate(enemy3,transform.position, Quaternion.Euler(enemy3xRotation,enemy3yRotation,enemy3zRotation));}
			
		}
	}
}
