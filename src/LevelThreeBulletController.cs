/*
 * Scores level three's bullet hits by the struck object's tag, writing to the static score and
 * playerLife of LevelThreeCanonShootingController, and recolours the bullet by its height. Start
 * and every physics step look up the Player-tagged object's LevelThreeCanonController and clamp it
 * with ScreenWallFrame. A Red hit also places the SpecialPoints prefab at a random on-screen x.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelThreeBulletController : MonoBehaviour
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
		LevelThreeCanonController canonController = ((LevelThreeCanonController)(GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(LevelThreeCanonController))));

		canonController.ScreenWallFrame();
		
	}

	
	public virtual void FixedUpdate()
	{
		LevelThreeCanonController canonController = ((LevelThreeCanonController)(GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(LevelThreeCanonController))));

		canonController.ScreenWallFrame();
	}

	
	public virtual void Update()
	{
		
		if(transform.position.y > 1)
		{
			// This is re-evaluated every frame, so the material flips whenever the bullet crosses
			// y = 1 in either direction.
			renderer.material = materialsArray[1];
		}
		else
		{
			renderer.material = materialsArray[0];

		}
		
	}

	
	public virtual void OnCollisionEnter(Collision collisionObj)
	{

		if(collisionObj.gameObject.tag == "Blue")
		{
	    	// Freeing the struck body lets physics and gravity drop it. The same pattern repeats
	    	// for each coloured tag, and only the score and life changes differ.
	    	collisionObj.rigidbody.isKinematic = false;
	    	collisionObj.rigidbody.useGravity = true;
	    	
	    	LevelThreeCanonShootingController.score += 2;

	    	LevelThreeCanonShootingController.playerLife -= 1;
	    
		}
		
		// Among the coloured tags, Red alone scores without costing a life, and it also spawns a
		// pickup.
		if(collisionObj.gameObject.tag == "Red")
		{
	    	collisionObj.rigidbody.isKinematic = false;
	    	collisionObj.rigidbody.useGravity = true;
	    	
	    	LevelThreeCanonShootingController.score += 2;
	    	
	    	Rigidbody specialPointsEmmiter = null;
	    	
	    	float maxLeftMargin = 0;
	    	
	    	float maxBottomMargin = 0;

	    	float maxRightMargin = 0;
	    	
	    	float maxUpMargin = 0;
	    	
	    	// ScreenToWorldPoint at depth 5 gives world points 5 units in front of the camera, and
	    	// the screen's left and right edges there bound the pickup's random x.
	    	maxBottomMargin = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 5)).y;
	    	
	    	maxUpMargin = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 5)).y;

	    	maxLeftMargin = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 5)).x;
	    
	    	maxRightMargin = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 5)).x;

	    	specialPointsEmmiter = ((Rigidbody)(Instantiate(SpecialPoints, transform.position, transform.rotation)));
	    	
	    	// transform.position returns a Vector3 copy, so each axis is changed on the copy and
	    	// then written back.
	    	Vector3 temp_vector = specialPointsEmmiter.gameObject.transform.position;
	    	
	    	temp_vector.x = UnityEngine.Random.Range(maxLeftMargin, maxRightMargin);
	    	
	    	specialPointsEmmiter.gameObject.transform.position = temp_vector;

	    	Vector3 temp_vector2 = specialPointsEmmiter.gameObject.transform.position;
	    	
	    	// Both arguments are ints, so the upper bound is exclusive and y never reaches 8.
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
	    	
	    	LevelThreeCanonShootingController.playerLife -= 1;

		}
		
		if(collisionObj.gameObject.tag == "Yellow")
		{
	    	collisionObj.rigidbody.isKinematic = false;
	    	collisionObj.rigidbody.useGravity = true;
	    	
	    	LevelThreeCanonShootingController.score -= 1;

		}
		
		// Collecting a pickup adds one point and removes the pickup from the scene.
		if(collisionObj.gameObject.tag == "SpecialScore")
		{
			LevelThreeCanonShootingController.score += 1;
			
	    	UnityEngine.Object.Destroy(collisionObj.gameObject);

		}
		
	}
	

}
