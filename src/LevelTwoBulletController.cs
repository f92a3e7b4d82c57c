/*
 * Scores level two's bullet hits by the struck object's tag into LevelTwoCanonShootingController's
 * static score and playerLife, and recolours the bullet by its height. Start and each physics step
 * fetch the Player-tagged object's LevelTwoCanonController and clamp its x with ScreenWallFrame.
 * Coloured targets that are hit are made non-kinematic with gravity so they fall, and a Red hit
 * also places a SpecialPoints instance at a random spot on screen.
 */
using System;
using UnityEngine;

[Serializable]

public class LevelTwoBulletController : MonoBehaviour
{	
	public float amountOfForce;
	
	public int canonSpeed;
	
	public int enemySpeed;

	public float leftMargin;

	public float rightMargin;

	public Material[] materialsArray;

	public Rigidbody SpecialPoints;

	public virtual void Start()
	{
		LevelTwoCanonController canonController = ((LevelTwoCanonController)(GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(LevelTwoCanonController))));
		
		canonController.ScreenWallFrame();
		
	}

	public virtual void FixedUpdate()
	{
		LevelTwoCanonController canonController = ((LevelTwoCanonController)(GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(LevelTwoCanonController))));

		canonController.ScreenWallFrame();
	}

	public virtual void Update()
	{
		
		// This is checked each frame, so the material switches whenever the bullet crosses y = 1.
		if(transform.position.y > 1)
		{
			renderer.material = materialsArray[1];
		}
		else
		{
			renderer.material = materialsArray[0];

		}
		
	}

	public virtual void OnCollisionEnter(Collision collisionObj)
	{

		// The net effect per tag is Blue +2 score and −1 life, Red +1, Green +1 and −1 life,
		// Yellow −1 score, and SpecialScore +1. The checks are separate ifs, so each one applies
		// on its own to the hit object's single tag.
		if(collisionObj.gameObject.tag == "Blue")
		{
	    	collisionObj.rigidbody.isKinematic = false;
	    	collisionObj.rigidbody.useGravity = true;
	    	
	    	LevelTwoCanonShootingController.score = LevelTwoCanonShootingController.score + 2;

	    	LevelTwoCanonShootingController.playerLife = LevelTwoCanonShootingController.playerLife - 1;
		}

		if(collisionObj.gameObject.tag == "Red")
		{
	    	collisionObj.rigidbody.isKinematic = false;
	    	collisionObj.rigidbody.useGravity = true;
	    	
	    	LevelTwoCanonShootingController.score += 1;
	    	
	    	Rigidbody specialPointsEmmiter = null;
	    	
	    	float maxLeftMargin = 0;
	    	
	    	float maxBottomMargin = 0;

	    	float maxRightMargin = 0;
	    	
	    	float maxUpMargin = 0;
	    	
	    	// Depth 5 makes these world points 5 units in front of the camera; only the left and
	    	// right edges feed the pickup's x, which is drawn with the inclusive float Range.
	    	maxBottomMargin = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 5)).y;
	    	
	    	maxUpMargin = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 5)).y;

	    	maxLeftMargin = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 5)).x;
	    
	    	maxRightMargin = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 5)).x;

	    	// The pickup starts at the bullet's position and rotation, and then its x, y and z are
	    	// replaced in turn.
	    	specialPointsEmmiter = ((Rigidbody)(Instantiate(SpecialPoints, transform.position, transform.rotation)));
	    	
	    	// Vector3 is a struct, so each axis is edited on a copy of transform.position and
	    	// assigned back.
	    	Vector3 temp_vector = specialPointsEmmiter.gameObject.transform.position;
	    	
	    	temp_vector.x = UnityEngine.Random.Range(maxLeftMargin, maxRightMargin);
	    	
	    	specialPointsEmmiter.gameObject.transform.position = temp_vector;

	    	// Integer y from -10 to 7, since the int Range excludes 8.
	    	Vector3 temp_vector2 = specialPointsEmmiter.gameObject.transform.position;
	    	
	    	temp_vector2.y = UnityEngine.Random.Range(-10, 8);
	    	
	    	specialPointsEmmiter.gameObject.transform.position = temp_vector2;
	    	
	    	Vector3 temp_vector3 = specialPointsEmmiter.gameObject.transform.position;
	    	
	    	temp_vector3.z = 5;
	    	
	    	specialPointsEmmiter.gameObject.transform.position = temp_vector3;
		}

		if(collisionObj.gameObject.tag == "Green")
		{
	    	collisionObj.rigidbody.isKinematic = false;
	    	collisionObj.rigidbody.useGravity = true;

	    	LevelTwoCanonShootingController.score += 1;

	    	
	    	LevelTwoCanonShootingController.playerLife -= 1;

		}
		if(collisionObj.gameObject.tag == "Yellow")
		{
	    	collisionObj.rigidbody.isKinematic = false;
	    	collisionObj.rigidbody.useGravity = true;
	    	
	    	LevelTwoCanonShootingController.score -= 1;

		}
		
		if(collisionObj.gameObject.tag == "SpecialScore")
		{
			LevelTwoCanonShootingController.score += 1;
			
	    	// Destroying the collected pickup removes it from play once its point has been
	    	// counted.
	    	UnityEngine.Object.Destroy(collisionObj.gameObject);

		}
	}
}
