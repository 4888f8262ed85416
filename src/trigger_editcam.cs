/*
 * When an object on layer 11 enters this trigger, pushes this trigger's TargetDelta and LockX
 * values onto the camera's CameraFollow.
 */
using UnityEngine;

public class trigger_editcam : MonoBehaviour {
	
	private CameraFollow CameraFollow;
	
	public bool CanChangeTargetDelta;
	public float TargetDelta;
	public bool CanChangeLockX;
	public bool LockX;
	
	void Start () {
		
		CameraFollow = GameObject.Find("Camera").GetComponent("CameraFollow") as CameraFollow;
		
	}
	
	void OnTriggerEnter2D(Collider2D collision) {
	
		// Only layer 11 reacts, and each setting is copied only when its Can flag is set, so a
		// trigger can change just one of them.
		if(collision.gameObject.layer == 11){
			
			if(CanChangeTargetDelta) {
				CameraFollow.TargetDelta = TargetDelta;
			}
			
			if(CanChangeLockX) {
				CameraFollow.LockX = LockX;
			}
		}
	}
}
