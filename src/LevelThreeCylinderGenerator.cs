/*
 * Builds level three's cylinder layout at start: two mirrored six-row pyramids on top of two
 * inverted six-row pyramids, 21 cylinders of each of four colours, all parented here. It also
 * alternates the material of a Player-tagged object each time that object collides with this one.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelThreeCylinderGenerator : MonoBehaviour
{
	public Rigidbody LvGreenCylinder;
	
	public Rigidbody LvBlueCylinder;
	
	public Rigidbody LvRedCylinder;
	
	public Rigidbody LvYellowCylinder;

	public Material[] materials;
    
	public Rigidbody LvtempGreenCylinder;
	
	public Rigidbody LvtempBlueCylinder;
	
	public Rigidbody LvtempRedCylinder;
	
	public Rigidbody LvtempYellowCylibder;

	private int counter;


	public virtual void Start()
	{
	    
		int i = 6;

		while(i > 0)
		{
		   // i counts from 6 down to 1, giving rows of 7 − i cylinders. At i = 1, green sits at x
		   // = -11.5 to -1.5 and blue at 11.5 to 1.5, both at y = 2.
		   for(int x = i; x <= 6; x++)
		   {
			   LvtempGreenCylinder = ((Rigidbody)(Instantiate(LvGreenCylinder, new Vector3(-11.5f + x * 2 - 2, i + 1, 5), Quaternion.identity)));
			   
			   LvtempGreenCylinder.transform.parent = transform;
		   }
		    
		   for(int y = i; y <= 6; y++)
		   {
			   LvtempBlueCylinder = ((Rigidbody)(Instantiate(LvBlueCylinder, new Vector3(-11.5f - y * 2 + 25, i + 1, 5), Quaternion.identity)));
			   
			   LvtempBlueCylinder.transform.parent = transform;     
		   }
		   
		   i--;
		} 

		// This loop starts from the i = 0 left by the first loop and builds rows of i + 1 at y = i
		// − 4, so the widest row, at i = 5, sits at y = 1.
		while (i < 6)
		{
		    for (int z = 0; z <= i; z++)
		    {
		        Rigidbody tempYellowCylinder = null;
		        
			    tempYellowCylinder = ((Rigidbody)(Instantiate(LvYellowCylinder, new Vector3(-11.5f + z * 2 + 13, i - 4, 5), Quaternion.identity)));
			    
			    tempYellowCylinder.transform.parent = transform;
		    }
	      
		    for (int k = 0; k <= i; k++)
		    {
			    LvtempRedCylinder = ((Rigidbody)(Instantiate(LvRedCylinder, new Vector3(-11.5f - k * 2 + 10, i - 4, 5), Quaternion.identity)));
			    
			    LvtempRedCylinder.transform.parent = transform;

		    }

		    i++;
        }

    }

	
	public virtual void Update()
	{}

	
	public virtual void OnCollisionEnter(Collision collisionObj)
	{
    	if(collisionObj.gameObject.tag == "Player")
    	{
			counter++;
    		// Every second Player hit gets materials[1] and restarts the count, and the other hits
    		// get materials[0].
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

}
