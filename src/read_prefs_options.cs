/*
 * Activates one of two objects by the Tilt preference: 0 the first, 1 the second, any other value
 * neither.
 */
using UnityEngine;

[System.Serializable]
public class read_prefs_options : MonoBehaviour
{
	public GameObject enableObject1;
	public GameObject enableObject2;
	
	void Start () 
	{
		
		if (PlayerPrefs.GetInt("Tilt",0)==0) enableObject1.SetActive(true);
		if (PlayerPrefs.GetInt("Tilt",0)==1) enableObject2.SetActive(true);
		
	}
}
