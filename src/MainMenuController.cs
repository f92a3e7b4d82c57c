/*
 * Draws the start menu on each GUI pass. It shows a welcome line with the typed name, a name
 * field, a five-row score table read from PlayerPrefs, and a START button that loads scene index
 * 1. The name lives in a static field rather than on this instance. Once Return sets Confirm, the
 * name field is no longer drawn.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuController : MonoBehaviour {

	public GUISkin theme;
	
	[System.NonSerialized]
	public static string EnterTextbox = "Input your name";
	
	public bool Confirm;
	
	public string FirstUName;
	public int FirstScore;
	public string SecondUName;
	public int SecondScore;
	public string ThirdUName;
	public int ThirdScore;
	public string ForthUName;
	public int ForthScore;
	public string FifthUName;
	public int FifthScore;
 
	/// <summary>
	/// Reads the keys 0UName/0score through 4UName/4score. Keys that are absent yield PlayerPrefs
	/// defaults.
	/// </summary>
	public virtual void  UpdateScore (){
		FirstUName = PlayerPrefs.GetString("0UName");
		FirstScore = PlayerPrefs.GetInt("0score");
		SecondUName = PlayerPrefs.GetString("1UName");
		SecondScore = PlayerPrefs.GetInt("1score");
		ThirdUName = PlayerPrefs.GetString("2UName");
		ThirdScore = PlayerPrefs.GetInt("2score");
		ForthUName = PlayerPrefs.GetString("3UName");
		ForthScore = PlayerPrefs.GetInt("3score");	
		FifthUName = PlayerPrefs.GetString("4UName");
		FifthScore = PlayerPrefs.GetInt("4score");
	}
	
	public virtual void  OnGUI (){	
		GUI.skin = theme;
		// Anchors the welcome line, table and button to where the world origin appears on screen.
		float originX = Camera.main.WorldToScreenPoint(new Vector3(0,0,0)).x;
		float originY = Camera.main.WorldToScreenPoint(new Vector3(0,0,0)).y;
		GUI.Label(new Rect(originX-150, originY-100, 300, 300), "Welcome " + " " + EnterTextbox);
		
		// This is checked before the field is drawn, so Return hides the field in the same pass.
		// Nothing here clears Confirm again.
		if(Event.current.keyCode == KeyCode.Return){
			Confirm = true;
		}
		else if(!Confirm){
			GUI.Label(new Rect(15, 50, 200, 25), "Input Your Name: ");
			// The name is capped at 30 characters.
			EnterTextbox = GUI.TextField(new Rect(220, 50, 200, 25), EnterTextbox, 30);
		}
			
		// Scores are reread on every GUI call, so newly saved values show without reloading the
		// menu.
		UpdateScore();
		//show socore table
		GUI.Label(new Rect(originX-100, originY+60, 400, 25), FirstUName + ":" + FirstScore);
		GUI.Label(new Rect(originX-100, originY+90, 400, 25), SecondUName +":"+ SecondScore);
		GUI.Label(new Rect(originX-100, originY+120, 400, 25), ThirdUName +":"+ ThirdScore);
		GUI.Label(new Rect(originX-100, originY+150, 400, 25), ForthUName +":"+ ForthScore);
		GUI.Label(new Rect(originX-100, originY+180, 400, 25), FifthUName +":"+ FifthScore);
			
		//swith to level one		
		if (GUI.Button(new Rect(originX-100, originY+20, 100, 20), "START")){
			Application.LoadLevel(1);
		}
	}
		
	public virtual void  Start (){
		UpdateScore();
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Main (){
	}
}
