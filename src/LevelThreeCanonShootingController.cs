/*
 * Runs level three's cannon with the same hold-and-release firing as the earlier levels, starting
 * from the score carried in LevelTwoCanonShootingController and with two lives.
 * LevelThreeBulletController changes the static score and playerLife on hits, and they are read
 * here each frame. The game ends, with the score ranked into PlayerPrefs and build index 0 loaded,
 * once lives run out or the score reaches 50.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LevelThreeCanonShootingController : MonoBehaviour
{
	[NonSerialized]
	public static int score;
	
	[NonSerialized]
	public static int playerLife;
	
	[NonSerialized]
	public static string UName = MainMenuController.EnterTextbox;
	
	public Rigidbody bullet;
	
	private float amountOfForce;
	
	public GUISkin Gametheme;
	

	public virtual void Start()
	{
		// This reads the level-two static as it stands, so it starts from 0 if level two never ran
		// in this session.
		score = LevelTwoCanonShootingController.score;
		playerLife = 2;
		amountOfForce = 2;

	}

	
	public virtual void Update()
	{
		
		// Holding space adds one per second to the force. On release a bullet gets amountOfForce ×
		// 500 along its local up, and any other frame resets the force to 2.
		if(Input.GetKey("space"))
	    {
			amountOfForce += Time.deltaTime;	        
	    }
	    else if(Input.GetKeyUp("space"))
        {
            
			Rigidbody newBullet = null;

			newBullet = ((Rigidbody)(Instantiate(bullet, transform.position, transform.rotation)));

			newBullet.AddRelativeForce((Vector3.up * amountOfForce) * 500);
            
        }
        else
        {
			amountOfForce = 2;
        }
	    
	    // The last life lost ends the game; otherwise a score of 50 or more does.
	    if(playerLife <= 0)
		{
			
		    SavingScore(score, MainMenuController.EnterTextbox); 

		    Application.LoadLevel(0);
		}
		    
        else if(score >= 50)
        {
		    
		    SavingScore(score, MainMenuController.EnterTextbox);
		    
			Application.LoadLevel(0);
        }
        
        

	}
	
	
	public virtual void SavingScore(object score, object UName)
	{
		
		int tempScore = 0;
		
		string tempUser = String.Empty;

		int lastScore = 0;
		
		string lastUser = String.Empty;

		tempScore = RuntimeServices.UnboxInt32(score);
		
		tempUser = ((string)((UName is string) ? UName : RuntimeServices.Coerce(UName, typeof(string))));

		// This is the same five-slot descending table as the other levels: lower stored entries
		// are displaced and carried down, and the first empty slot takes the carried entry.
		for (int i = 0; i <= 4; i++)
		{
			
		    if(PlayerPrefs.HasKey(i + "score"))
		    {
			       
				if(PlayerPrefs.GetInt(i + "score") < tempScore)
				{
					   
					 lastScore = PlayerPrefs.GetInt(i + "score");
					   
					 lastUser = PlayerPrefs.GetString(i + "UName");
					   
					 PlayerPrefs.SetInt(i + "score", tempScore);
					 
					 PlayerPrefs.SetString(i + "UName", tempUser);
					 
					 tempScore = lastScore;
					 
					 tempUser = lastUser;
					 
				}
		    }
            
            else
            { 
			   UnityEngine.PlayerPrefs.SetInt(i + "score", tempScore);
			   
			   UnityEngine.PlayerPrefs.SetString(i + "UName", tempUser);
			   
			   tempScore = 0;
			   
			   tempUser = string.Empty;
			   
            }
        }
	}

	
	public virtual void OnGUI()
	{
	     GUI.skin = Gametheme;
	    
	    GUI.Label(new Rect(50, 5, 100, 100),"LEVEL THREE");
	    
	    GUI.Label(new Rect(200, 5, 100, 100),"Name: " + MainMenuController.EnterTextbox);
	    
	    GUI.Label(new Rect(500, 5, 100, 100),"Hit Score: " + score);
	    
	    GUI.Label(new Rect(700, 5, 100, 100),"Life: " + playerLife);
	    
	}

}
