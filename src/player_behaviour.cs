/*
 * Controls the player car: tilt steering, damage particles driven by the shared ScoreInit.score
 * health, and collision sounds and sparks. Enemy contact drains health on each physics step that
 * the contact lasts, while barrier particles turn on at contact and off at separation. When
 * destroyed it stores TimeInit.timing as the high score if it is higher, and after a death it
 * spawns effects, sets the level to load and sends fadeOut to the main camera.
 */
using UnityEngine;

[System.Serializable]
public class player_behaviour : MonoBehaviour 
{
	public float HealthDecreaseAmount=0.5f;
	public AudioSource carCollisionSound;
	public AudioSource sideCollisionSound;
	
	public GameObject particleDestroy;
	public GameObject soundDestroyObject;
	public GameObject particle1ActiveCheck;
	public GameObject damageParticle1;
	public GameObject particle2ActiveCheck;
	public GameObject damageParticle2;
	public GameObject barrierLeftParticle;
	public GameObject barrierRightParticle; 
	
	public GameObject DeactivateTouchControls;						
					
	
	[System.NonSerialized]
	public static bool GameShuttingDown = false;
	
	public int LoadLevelNumberOnDeath;
	
	public int finalScore=1;

	/// <summary>
	/// Static, so it is shared by all instances; readHighScore sets it from the Tilt preference,
	/// with 0 for tilt and 1 for touch.
	/// </summary>
	[System.NonSerialized]
	public static bool UseTiltControls = true;	
	
	// ----------
	void Start()
	{
		// Tilt disables the touch control hierarchy; with tilt off nothing here enables it, so it
		// keeps its state from the scene.
		if (UseTiltControls==true) DeactivateTouchControls.SetActiveRecursively(false);				
		
	}
	// ----------

 
 // ----------
	void Update () 
	{
		// Moves by the negated accelerometer x in local units each frame, with no frame-time
		// scaling; e.g. x = 0.2 moves -0.2 on local x.
		if (UseTiltControls==true) transform.Translate(-Input.acceleration.x,0,0);
	
 
 		// Damage stages: below 50 the first particle shows unless the second check object is
 		// active, and below 25 the second replaces it, so a score of 30 shows the first particle
 		// and 20 shows the second.
 		if (particle1ActiveCheck.activeInHierarchy==false && ScoreInit.score<50 && particle2ActiveCheck.activeInHierarchy==false) 
		{
		 	damageParticle1.SetActive(true);
		}
		
		if (particle2ActiveCheck.activeInHierarchy==false && ScoreInit.score<25)
		{
			damageParticle2.SetActive(true);
			damageParticle1.SetActive(false);
		}
	}
 // ----------
 
 
  // ----------
	void OnCollisionStay(Collision collision)
	{
	 	// Runs every physics step while touching, so at 0.5 and 50 steps per second health drops
	 	// by 25 per second; one step can still take it below zero.
	 	if (collision.gameObject.tag =="Enemy" && ScoreInit.score>0)
		{
			 ScoreInit.score-=HealthDecreaseAmount;						
		}
	}
	
	void OnCollisionEnter(Collision collision)
	{
	 	if (collision.gameObject.tag =="Enemy")
		{
		 	carCollisionSound.Play();
		}
		
		
		
		if (collision.gameObject.tag =="barrierLeft" && ScoreInit.score>0)
		{		        
			barrierLeftParticle.SetActiveRecursively(true);
			sideCollisionSound.Play();
		}
		
		if (collision.gameObject.tag =="barrierRight" && ScoreInit.score>0)
		{
		 	barrierRightParticle.SetActiveRecursively(true);
			sideCollisionSound.Play();
		}
	}
	
	void OnCollisionExit(Collision collision)
	{
		if (collision.gameObject.tag =="barrierLeft" && ScoreInit.score>0)
		{		        
			barrierLeftParticle.SetActiveRecursively(false);
			sideCollisionSound.Stop();
		}
		
		if (collision.gameObject.tag =="barrierRight" && ScoreInit.score>0)
		{
		 	barrierRightParticle.SetActiveRecursively(false);
			sideCollisionSound.Stop();
		}
	}
 // ----------
 
 
 // ----------
	void OnDestroy () 
	{		
		// GameShuttingDown is set on application quit so that quitting does not spawn effects or
		// start a scene fade while objects are being torn down. Health above zero means the car did
		// not die but left with its level, so there is no death either.
		if(!GameShuttingDown && ScoreInit.score<=0)
	    {
			Instantiate(particleDestroy, transform.position, transform.rotation);
			
			load_level_fade.levelToLoad=LoadLevelNumberOnDeath;
		    Camera.main.SendMessage("fadeOut");
	    }
		
		//save high score
		finalScore=TimeInit.timing;
		
		// Compared with the stored HighScore, which reads as 0 when absent, so the time is written
		// only when it beats that value.
		if (finalScore>PlayerPrefs.GetInt("HighScore",0))
		{
			PlayerPrefs.SetInt("HighScore", finalScore);
		}
		
		PlayerPrefs.Save();
		
		
		if (!GameShuttingDown && ScoreInit.score<=0) Instantiate(soundDestroyObject, gameObject.transform.position, gameObject.transform.rotation);
		
	} 
	
	void OnApplicationQuit () 
	{
	    // Unity calls this before objects are destroyed on quit, so OnDestroy sees the flag and
	    // skips the death effects.
	    GameShuttingDown = true;	
	}
 // ----------
}
