//CREATES TERRAIN AT GIVEN LOCATION
 
using UnityEngine;
using System.Collections;

[System.Serializable]
public class terrain_manager : MonoBehaviour 
{
	public int terrainSpeed;
	
	public bool UseReplacementObject=true;
	
	public float CreateNewTerrain;
	public float xCoordinate;
	public float yCoordinate;
	public float zCoordinate;
	
	public GameObject NewTerrainObject;
	
	public float xDirection;
	public float yDirection;
	public float zDirection;
	
	public float DestroyOldTerrain;
	
	// -----
	void Start () 
	{
		// The two timers run independently, so both delays are measured from Start and not from
		// each other.
		StartCoroutine(TerrainCreate());
		StartCoroutine(TerrainDestroy());
	}
	
	void Update () 
	{	
		// Translate works in local space, and direction times terrainSpeed is units per second;
		// e.g. (0,0,-1) at speed 10 moves -10 on z each second.
		transform.Translate(new Vector3(xDirection,yDirection,zDirection)*Time.deltaTime*terrainSpeed);
	}
	
	// -----
	public IEnumerator TerrainCreate ()
	{
		yield return new WaitForSeconds(CreateNewTerrain);
		
		if (UseReplacementObject)
		{
			// The new piece is placed at fixed world coordinates, not relative to this piece, and
			// takes this piece's current rotation.
			Instantiate(NewTerrainObject, new Vector3(xCoordinate,yCoordinate,zCoordinate), transform.rotation);
		}
	}
	
	public IEnumerator TerrainDestroy ()
	{
		yield return new WaitForSeconds(DestroyOldTerrain);
		
		//Destruct this terrain piece
		Destroy(gameObject);
	}
}
