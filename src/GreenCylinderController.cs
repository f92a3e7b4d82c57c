/*
 * Alternates the material of whatever Player-tagged object hits this cylinder: odd-numbered hits
 * get materials[0], and every second hit gets materials[1] and restarts the count.
 */
using System;
using UnityEngine;

[Serializable]
public class GreenCylinderController : MonoBehaviour
{
	
    public virtual void Start()
	{}

	
	public virtual void Update()
	{}

	
	public virtual void OnCollisionEnter(Collision collisionObj)
	{
    	if(collisionObj.gameObject.tag == "Player")
    	{
			++counter;
    		if(counter == 2)
    		{
				collisionObj.gameObject.renderer.material = materials[1];
				counter = 0;
    		}
    		else
			{
                collisionObj.gameObject.renderer.material = materials[0];
			}
    	}
	}
	
	
       public Material[] materials;

       public int counter;
    
}
