/*
 * Uses the same two-hit toggle as the red cylinder. Each second Player hit applies materials[1]
 * and resets the counter. Other hits apply materials[0].
 */
using UnityEngine;

[System.Serializable]
public class YellowCylinderController : MonoBehaviour {

	public Material[] materials;
	
	public int counter;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		
	}
	
	public virtual void  OnCollisionEnter (Collision collisionObj){
		
		if(collisionObj.gameObject.tag == "Player"){
			counter++;
			if(counter == 2){
				collisionObj.gameObject.renderer.material = materials[1];
				counter = 0;
			}
			else
				collisionObj.gameObject.renderer.material = materials[0];
		}
		
	}
	
	public virtual void  Main (){
	}
}
