/*
 * Builds two mirrored upright pyramids and, below them, two inverted pyramids from cylinder
 * prefabs when the scene starts, and parents every instance to this object. The first loop counts
 * i from 3 down to 1 with rows of 4 − i cylinders; the second picks up the leftover i = 0 and
 * counts up to 2 with rows of i + 1.
 */
using System;
using UnityEngine;

[Serializable]
public class CylinderGenerator : MonoBehaviour
{
	public Rigidbody GreenCylinder;
	
	public Rigidbody BlueCylinder;
	
	public Rigidbody OrangeCylinder;
	
	public Rigidbody tempGreenCylinder;
	
	public Rigidbody tempBlueCylinder;
	
	public Rigidbody tempOrangeCylinder;
	

	public virtual void Start()
	{
	    
		int i = 3;

		while(i > 0)
		{
		   // At i = 1, green lands at x = -5, -3, -1 and orange at 6, 4, 2, both at y = 4.
		   for(int x = i; x <= 3; x++)
		   {
			   tempGreenCylinder = ((Rigidbody)(Instantiate(GreenCylinder, new Vector3(-7 + x * 2, i + 3, 5), Quaternion.identity)));
			   
			   tempGreenCylinder.transform.parent = transform;
		   }
		    
		   for(int y = i; y <= 3; y++)
		   {
			   tempOrangeCylinder = ((Rigidbody)(Instantiate(OrangeCylinder, new Vector3(-7 - y * 2 + 15, i + 3, 5), Quaternion.identity)));
			   
			   tempOrangeCylinder.transform.parent = transform;     
		   }
		   
		   i--;
		} 

		while (i < 3)
		{
		    for (int z = 0; z <= i; z++)
		    {
			    // At i = 2, green lands at x = 2, 4, 6 and blue at -1, -3, -5, both at y = 0.
			    tempGreenCylinder = ((Rigidbody)(Instantiate(GreenCylinder, new Vector3(-11 + z * 2 + 13, i - 2, 5), Quaternion.identity)));
			    
			    tempGreenCylinder.transform.parent = transform;
		    }
	      
		    for (int k = 0; k <= i; k++)
		    {
			    tempBlueCylinder = ((Rigidbody)(Instantiate(BlueCylinder, new Vector3(-11 - k * 2 + 10, i - 2, 5), Quaternion.identity)));
			    
			    tempBlueCylinder.transform.parent = transform;

		    }

		    i++;
        }

    }

	
	public virtual void Update()
	{}

}
