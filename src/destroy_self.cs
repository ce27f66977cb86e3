/*
 * Destroys its own game object destroyInXSeconds seconds after starting, and deactivates it when
 * the application quits.
 */
using UnityEngine;
using System.Collections;

public class destroy_self : MonoBehaviour 
{
	public int destroyInXSeconds = 5;
	
	// Use this for initialization
	IEnumerator Start () 
	{
		yield return new WaitForSeconds(destroyInXSeconds);
		Destroy(this.gameObject);
	}
	
	void OnApplicationQuit () 
	{
		this.gameObject.SetActive(false);
	}
}
