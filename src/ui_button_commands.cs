/*
 * On a mouse release over this object, it sets the level to load, sends fadeOut to the main camera
 * and plays this object's audio.
 */
using UnityEngine;

[System.Serializable]
public class ui_button_commands : MonoBehaviour
{
	public GameObject button;
	
	[System.NonSerialized]
	public static GameObject buttonOptions;
	
	public int LoadLevelNumber;
		
	void OnMouseUp()
	{
		load_level_fade.levelToLoad=LoadLevelNumber;		
		Camera.main.SendMessage("fadeOut");		
		
		audio.Play();
	}
}
