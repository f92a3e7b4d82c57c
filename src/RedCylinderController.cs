/*
 * On every second collision with a Player-tagged object, gives that object materials[1] and resets
 * the count. Other hits give it materials[0].
 */
using UnityEngine;

[System.Serializable]
public class RedCylinderController : MonoBehaviour {
	
	public Material[] materials;
	public int counter;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		print(counter);
	}
	
	public virtual void  OnCollisionEnter (Collision collisionObj){
		
		// The count belongs to this cylinder, so hits from different Player objects add up
		// together.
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
