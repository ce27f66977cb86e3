/*
 * Mirrors move_left along negative x, moving the player while the right arrow key is held or while
 * the pointer is pressed on or over this object, a state held in the static flag right.
 */
using UnityEngine;

public class move_right : MonoBehaviour {
	public GameObject player;
	public int speed = 5;
	public static bool right = false;
	
	
	// Update is called once per frame
	void Update () {
		if (right == true) 
		{
			if (GameObject.Find("Player"))
				player.transform.Translate(new Vector3(-1, 0, 0) * Time.deltaTime * speed);
		}
		if (Input.GetKey("right")) 
		{
			if (GameObject.Find("Player"))
				player.transform.Translate(new Vector3(-1, 0, 0) * Time.deltaTime * speed);
		}
		
		// This checks right rather than left, so this script keeps zeroing the player's velocity
		// while only left is set.
		if ((!Input.GetKeyUp("left")) && (!Input.GetKeyUp("right")) && (!right))
		{
			if (GameObject.Find("Player"))
				player.rigidbody.velocity =	Vector3.zero;
		}
	}
	
	void OnMouseDown()
	{
		right = true;
	}
	
	void OnMouseEnter()
	{
		right = true;
	}
	
	void OnMouseUp()
	{
		right = false;
		if (GameObject.Find("Player"))
		{
			player.transform.Translate(new Vector3(0, 0, 0) * Time.deltaTime * speed);
		}
	}
	
	void OnMouseExit()
	{
		right = false;
		if (GameObject.Find("Player"))
		{
			player.transform.Translate(new Vector3(0, 0, 0) * Time.deltaTime * speed);
		}
	}
}
