/*
 * Shows the stored high score on this object's TextMesh and copies the Tilt preference into the
 * static tilt flag, with 0 meaning tilt and 1 touch.
 */
using UnityEngine;

[System.Serializable]
public class readHighScore : MonoBehaviour 
{

	// ----------
	void Start()
	{
		int highScore=PlayerPrefs.GetInt("HighScore",0);
		(GetComponent(typeof(TextMesh)) as TextMesh).text=highScore.ToString("F0");	
		
		
		if (PlayerPrefs.GetInt("Tilt",0)==0) player_behaviour.UseTiltControls=true;
		if (PlayerPrefs.GetInt("Tilt",0)==1) player_behaviour.UseTiltControls=false;
		
		
	} // ---------- 

}
