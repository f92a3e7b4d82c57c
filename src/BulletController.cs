using System;
using UnityEngine;

/// <summary>
/// Level-one bullet: releases the struck cylinder and scores the hit by its tag.
/// </summary>
[Serializable]

public class BulletController : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision collisionObj)
	{

		// Green gives one point.
		if(collisionObj.gameObject.tag == "Green")
		{
	    	collisionObj.rigidbody.isKinematic = false;
	    	collisionObj.rigidbody.useGravity = true;
	    	
	    	CanonShootingController.score += 1;
		}

		// Orange gives two points.
		if(collisionObj.gameObject.tag == "Orange")
		{
	    	collisionObj.rigidbody.isKinematic = false;
	    	collisionObj.rigidbody.useGravity = true;
	    	
	    	CanonShootingController.score += 2;
		}

		// Blue awards two points and costs a life, as on the later levels.
		if(collisionObj.gameObject.tag == "Blue")
		{
	    	collisionObj.rigidbody.isKinematic = false;
	    	collisionObj.rigidbody.useGravity = true;
	    	
	    	CanonShootingController.score += 2;

	    	CanonShootingController.playerLife -= 1;
		}
	}
}
