/*
 * Reloads the current scene after a 1-second fade when clicked.
 */
using UnityEngine;

public class RestartOnClick : MonoBehaviour {
	
	private Transitions T;
			
	void Start () {
	
		T = gameObject.AddComponent("Transitions") as Transitions;	
		
		// On start the object moves to x 0, y 15 and keeps its z.
		transform.position = new Vector3(0,15,transform.position.z);
		
	}
	
	void Update (){
	
	}


	void OnMouseDown(){
		
		StartCoroutine(T.LoadLevel(Application.loadedLevelName, 1));
			
	}
}
