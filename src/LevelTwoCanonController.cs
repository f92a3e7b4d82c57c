/*
 * Slides level two's cannon along its local right from the Horizontal axis at 30 units per second
 * and clamps its x to -12…12 through ScreenWallFrame, which LevelTwoBulletController also calls.
 */
using System;
using UnityEngine;

[Serializable]

public class LevelTwoCanonController : MonoBehaviour
{
    public float leftMargin;

    public float rightMargin;
    
    public virtual void Start()
	=> ScreenWallFrame();

	public virtual void FixedUpdate()
	{}

	public virtual void Update()
	{
		
		// The clamp runs before the move, so a step past ±12 in this frame is corrected on the
		// next call.
		ScreenWallFrame();

	    leftMargin = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(20, 0, 0)).x;

	    rightMargin = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width - 20, 0, 0)).x;

		// Example: with the axis at 1 and a deltaTime of 0.02, the cannon moves 0.6 units.
		transform.Translate((Vector3.right * 30) * Time.deltaTime * Input.GetAxis("Horizontal"));
	}

    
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
}
