/*
 * When an object whose name is in ObjectsName enters the trigger, moves it to a random x inside a
 * range that shifts by ReposXInc on each hit.
 */
using UnityEngine;

public class RePositionObjectOnTrigger : MonoBehaviour {
	
	public string[] ObjectsName;
	public float ReposXMin;
	public float ReposXMax;
	public float ReposXInc;
	public float ReposXMinVal;
	
	private int CountRepos;
	
	void OnTriggerEnter2D(Collider2D collision) {
		
		foreach (string ON in ObjectsName) {
			
			if(collision.gameObject.name == ON){
				
				CountRepos++;
				
				// The range shifts first, then both ends are raised to at least ReposXMinVal; for
				// example, 10 to 20 with an increment of -5 and a floor of 8 becomes 8 to 15.
				ReposXMin += ReposXInc;
				ReposXMax += ReposXInc;
				
				if(ReposXMin < ReposXMinVal) {
					ReposXMin = ReposXMinVal;
				}
				if(ReposXMax < ReposXMinVal){
					ReposXMax = ReposXMinVal;
				}
				
				// Only x changes; despite its name, ZNew holds the new x.
				float ZNew = Random.Range(ReposXMin,ReposXMax);
				
				collision.gameObject.transform.position = new Vector3(ZNew,collision.gameObject.transform.position.y,collision.gameObject.transform.position.z); 
			}
		}
	}
}
