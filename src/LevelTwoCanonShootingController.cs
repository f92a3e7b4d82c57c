/*
 * Runs level two's cannon: space charges a launch force that a new bullet gets on release, and
 * each frame the static score and playerLife, which LevelTwoBulletController changes on hits,
 * decide the outcome. Start carries over CanonShootingController.score and sets four lives, and
 * LevelThreeCanonShootingController later copies this score in turn. Losing all lives ranks the
 * score into PlayerPrefs and loads build index 0; reaching 40 loads index 3 without saving.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LevelTwoCanonShootingController : MonoBehaviour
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
		score = CanonShootingController.score;
		playerLife = 4;

		amountOfForce = 2;
	}

	
	public virtual void Update()
	{
	   
	    // The second branch sees the release because GetKey is already false on that frame, and
	    // the reset to 2 waits for the next frame. Holding for 2 s gives 4 × 500 = 2000.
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
        
	    if(playerLife <= 0)
		{
		  
		   	
		   SavingScore(score, MainMenuController.EnterTextbox); 
		   
		    Application.LoadLevel(0);
		}
		    
        // Otherwise a score of 40 or more advances to level three.
        else if(score >= 40)
        {
		    
			Application.LoadLevel(3);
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

		// Walks the five PlayerPrefs slots from the top: a lower stored score is swapped for the
		// carried one, and the first empty slot takes the carried entry, after which later empty
		// slots get 0 and an empty name.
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
	    
	    GUI.Label(new Rect(50, 5, 100, 100),"LEVEL TWO");
	    
	    GUI.Label(new Rect(200, 5, 100, 100),"Name: " + MainMenuController.EnterTextbox);
	    
	    GUI.Label(new Rect(600, 5, 100, 100),"Hit Score: " + score);
	    
	    GUI.Label(new Rect(700, 5, 100, 100),"Life: " + playerLife);
	    
	}

}
