/*
 * Instantiates musicObject at startup unless a copy already exists, found by Unity's clone name
 * Music(Clone).
 */
using UnityEngine;

[System.Serializable]
public class startMusic : MonoBehaviour 
{
	public GameObject musicObject;

	void Start () 
	{
		// Check for existing music object
		if (!GameObject.Find ("Music(Clone)")) Instantiate(musicObject, transform.position, transform.rotation);
	}
}
