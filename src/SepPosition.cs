/*
 * Each physics step, pins the object's position to whichever of X, Y and Z are non-zero. An axis
 * set to 0 keeps its current value, so 0 itself can never be pinned.
 */
using UnityEngine;

public class SepPosition : MonoBehaviour {
	public float X;
	public float Y;
	public float Z;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		
		float NewX;
		float NewY;
		float NewZ;
		
		if (X == 0){
			NewX = transform.position.x;
		}else{
			NewX = X;
		}
		if (Y == 0){
			NewY = transform.position.y;
		}else{
			NewY = Y;
		}
		if (Z == 0){
			NewZ = transform.position.z;
		}else{
			NewZ = Z;
		}
		
		transform.position = new Vector3 (NewX, NewY, NewZ);
		
		
	}
}
