/*
 * Every delay seconds, starting at once, gives every child the same randomly chosen material.
 */
using UnityEngine;

[System.Serializable]
public class ScreenBorderController : MonoBehaviour {
	
	public Material[] arrayScreenBorderMaterial;
	
	public float timeSpan;
	
	public int delay;
	
	public ScreenBorderController (){
		timeSpan = 1;
	}
   	
	//at the very beginning and repeat evey "delay" seconds
	public virtual void  Start (){
		InvokeRepeating("screenBorderChange", 0, delay);
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  screenBorderChange (){
		// The integer Range excludes its upper bound, so only materials 0 and 1 are picked. One
		// pick is shared by all children per call.
		int randomNum = Random.Range(0, 2);
		int index;
		foreach(Transform obj in transform) {
			index = (int)(Time.time / timeSpan);
			index %= arrayScreenBorderMaterial.Length;
			obj.renderer.material = arrayScreenBorderMaterial[randomNum];
		}
	}
	
	public virtual void  Main (){
	}
}
