/*
 * Spawns cylinder copies when the object starts and parents each copy to this object, so they move
 * with it. Green and blue form two mirrored stepped triangles on top, narrowing from five copies
 * per row to one at the top. Yellow and red form two mirrored triangles below, widening from one
 * copy at the bottom to five. Each colour gets 15 copies. The green, blue and red temp fields end
 * up holding the last copy of their colour.
 */
using UnityEngine;

[System.Serializable]
public class LevelTwoCylinderGenerator : MonoBehaviour {

	public Rigidbody LvGreenCylinder;
	public Rigidbody LvBlueCylinder;	
	public Rigidbody LvRedCylinder;
	public Rigidbody LvYellowCylinder;

	public Rigidbody LvtempGreenCylinder;
	public Rigidbody LvtempBlueCylinder;
	public Rigidbody LvtempRedCylinder;
	public Rigidbody LvtempYellowCylibder;

	public LevelTwoCylinderGenerator() {
	}
	
	public virtual void  Start () {
		// Rows count down from 5 to 1. Row counter gets indices counter through 5, which is 6 -
		// counter copies.
		int counter = 5;
		while (counter>0) {
			for (var i = counter; i<=5; i++)
			{
				// x = -11 + 2i runs from -9 to -1 in steps of 2. y = counter + 2 puts row 5 at 7
				// and row 1 at 3.
				LvtempGreenCylinder = (Rigidbody) Object.Instantiate(LvGreenCylinder, new Vector3(-11+(i*2), counter + 2, 5), Quaternion.identity);    
				LvtempGreenCylinder.transform.parent = transform;
			}
			for (var k = counter; k<=5; k++)
			{
				// x = 12 - 2k mirrors the green row on the right: with counter 1, k = 1..5 gives x
				// = 10 down to 2.
				LvtempBlueCylinder = (Rigidbody) Object.Instantiate(LvBlueCylinder, new Vector3(-11-(k*2)+23, counter + 2, 5), Quaternion.identity);    
				LvtempBlueCylinder.transform.parent = transform;
            }
			counter--;
		}
		// Starts from the 0 left by the first loop, so rows run 0 to 4 with counter + 1 copies
		// each, at y = -3 up to 1.
		while (counter<5)
		{
			for (var j = 0; j<=counter; j++)
			{
                // x = 2 + 2j starts under the blue side and extends right.
                Rigidbody LvtempYellowCylibder = (Rigidbody) Object.Instantiate(LvYellowCylinder, new Vector3(-11+(j*2)+13,  counter - 3,5), Quaternion.identity);
	            LvtempYellowCylibder.transform.parent = transform;
	        }
			for (var l = 0; l<=counter; l++)
			{
				// x = -1 - 2l starts under the green side and extends left.
				LvtempRedCylinder = (Rigidbody) Object.Instantiate(LvRedCylinder, new Vector3(-11-(l*2)+10, counter -3 , 5), Quaternion.identity);
				LvtempRedCylinder.transform.parent = transform;
			}
	        counter++;
		}
	}
	
	public virtual void  Update () {
	}
	
	public virtual void  Main () {
	}
}
