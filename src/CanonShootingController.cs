/*
 * Drives level one's cannon: holding space builds a launch force that a new bullet receives on
 * release, and each frame the static score and playerLife decide whether the level ends or
 * advances. Start resets them to 0 and 5, and the level-two controller copies score in its own
 * Start, so points carry forward. With no lives left, SavingScore ranks the score into PlayerPrefs
 * before build index 0 loads; a score of 29 loads index 2 without saving.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CanonShootingController : MonoBehaviour
{
    [NonSerialized]
	public static int score;
	
	[NonSerialized]
	public static int playerLife;
	
	[NonSerialized]
	public static string UName = MainMenuController.EnterTextbox;	
	
	public Rigidbody bullet;
	
	public GUISkin Gametheme;
	
	private float amountOfForce;	

	public virtual void Start()
	{
		score = 0;
		playerLife = 5;
		// The force starts at 2 and grows by one per second while space is held.
		amountOfForce = 2;		
	}

	public virtual void Update()
	{
	   
	    // On the release frame GetKey is already false, so the built-up force reaches the release
	    // branch, and the reset to 2 only runs from the next frame. Holding for 1.5 s gives 3.5 ×
	    // 500 = 1750 along the bullet's local up.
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
		    
        // Otherwise a score of 29 or more advances to level two.
        else if(score >= 29)
        {
		    
			Application.LoadLevel(2);
        }
        
        	

	}
	
	
	
	public virtual void OnGUI()
	{
	     GUI.skin = Gametheme;
	    
	    GUI.Label(new Rect(50, 5, 100, 100),"LEVEL ONE");
	    
	    GUI.Label(new Rect(200, 5, 100, 100),"Name: " + MainMenuController.EnterTextbox);
	    
	    GUI.Label(new Rect(600, 5, 100, 100),"Hit Score: " + score);
	    
	    GUI.Label(new Rect(700, 5, 100, 100),"Life: " + playerLife);
	    
	}
	
	
	/// <summary>
	/// Keeps a table of five PlayerPrefs slots in descending order, with scores under keys "0score"
	/// to "4score" and names under "0UName" to "4UName".
	/// </summary>
	public virtual void SavingScore(object score, object UName)
	{
		
		int tempScore = 0;
		
		string tempUser = String.Empty;

		int lastScore = 0;
		
		string lastUser = String.Empty;

		tempScore = RuntimeServices.UnboxInt32(score);
		
		tempUser = ((string)((UName is string) ? UName : RuntimeServices.Coerce(UName, typeof(string))));

		for (int i = 0; i <= 4; i++)
		{
			
		    if(PlayerPrefs.HasKey(i + "score"))
		    {
			       
				// A lower stored entry is displaced and carried down to the next slot, while an
				// equal score stays above the new one. Example: stored 50, 40, 30 with a new 35
				// gives 50, 40, 35, 30.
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
			   // The first empty slot takes the carried entry; clearing the carry fills any later
			   // empty slots with 0 and an empty name.
			   UnityEngine.PlayerPrefs.SetInt(i + "score", tempScore);
			   
			   UnityEngine.PlayerPrefs.SetString(i + "UName", tempUser);
			   
			   tempScore = 0;
			   
			   tempUser = string.Empty;
			   
            }
        }
	}

}
