/*
 * Holds a rigidbody reference and a delay. All its callbacks are empty.
 */
using UnityEngine;

[System.Serializable]
public class SpecialPointsController : MonoBehaviour {

	public Rigidbody SpecialPoints;
	
	public int delay;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Main (){
	}
}
