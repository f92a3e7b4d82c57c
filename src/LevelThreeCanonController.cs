/*
 * Moves level three's cannon sideways from the Horizontal axis and keeps its x within -12 to 12.
 * The bullet script also calls ScreenWallFrame, from its own Start and physics steps.
 */
using System;
using UnityEngine;

[Serializable]

public class LevelThreeCanonController : MonoBehaviour
{
   
    public float leftMargin;

    public float rightMargin;

	
	public virtual void Start()
	=> ScreenWallFrame();

	
	public virtual void FixedUpdate()
	{}
    

    public virtual void ScreenWallFrame()
    {
		if (transform.position.x < -12)
        {
		    Vector3 temp_vector = transform.position;
		    
		    temp_vector.x = -12;
		    
		    transform.position = temp_vector;

            
		}

		if (transform.position.x > 12)
        {
		    Vector3 temp_vector2 = transform.position;
		    
		    temp_vector2.x = 12;
		    
		    transform.position = temp_vector2;

            
		}
        
	}
    

	
	public virtual void Update()
	{
		
		// The clamp runs before the move, so this frame's translation can leave x past ±12 until
		// the next clamp. With the axis at 1 and a deltaTime of 0.02, the cannon moves 0.6 units
		// along its local right.
		ScreenWallFrame();
	    leftMargin = Camera.main.ScreenToWorldPoint(new Vector3(20, 0, 0)).x;
	    rightMargin = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 20, 0, 0)).x;
		transform.Translate((Vector3.right * 30) * Time.deltaTime * Input.GetAxis("Horizontal"));

	}

}
