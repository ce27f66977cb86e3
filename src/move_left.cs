/*
 * Moves the player object along positive x at speed units per second while the left arrow key is
 * held or while the pointer is pressed on or over this object, a state held in the static flag
 * left.
 */
using UnityEngine;

public class move_left : MonoBehaviour {
	public GameObject player;
	public int speed = 5;
	public static bool left = false;
	
	
	// Update is called once per frame
	void Update () {
		if (left == true) 
		{
			if (GameObject.Find("Player"))
				player.transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * speed);
		}
		if (Input.GetKey("left")) 
		{
			if (GameObject.Find("Player"))
				player.transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * speed);
		}
		
		// Each frame zeroes the player's velocity, except on a frame when either arrow key is
		// released or while left is set.
		if ((!Input.GetKeyUp("left")) && (!Input.GetKeyUp("right")) && (!left))
		{
			if (GameObject.Find("Player"))
				player.rigidbody.velocity =	Vector3.zero;
		}
	}
	
	void OnMouseDown()
	{
		left = true;
	}
	
	void OnMouseEnter()
	{
		left = true;
	}
	
	void OnMouseUp()
	{
		left = false;
		if (GameObject.Find("Player"))
		{
			player.transform.Translate(new Vector3(0, 0, 0) * Time.deltaTime * speed);
		}
	}
	
	void OnMouseExit()
	{
		left = false;
		if (GameObject.Find("Player"))
		{
			player.transform.Translate(new Vector3(0, 0, 0) * Time.deltaTime * speed);
		}
	}
}
