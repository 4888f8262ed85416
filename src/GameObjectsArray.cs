/*
 * Spawns a line of 64 enemies when the scene starts, stepping each spawn point by Margins from
 * this object's position, and each point gets either GO or GOAlt at random.
 */
using UnityEngine;

public class GameObjectsArray : MonoBehaviour {
	
	// Enemies formation generator
	// two enemies maximum;  generattion random of 1 of the 2 enemies
	
	// stuff to spawn
	public GameObject GO;
	public GameObject GOAlt;
	public Vector3 Margins;
	public float Synchro;
	
	void Start () {
	
		// i runs from 1 to 64, so the first point is one Margins step away; e.g. Margins (2,1)
		// puts point 3 at (6,3).
		for (int i = 1; i<65 ; i++){
			
			// point to spawn
			Vector2 Point = new Vector2(Margins.x * i , Margins.y * i);
			
			// what to spawn
			int GOPass = Random.Range(1,5);
			
			// spawn enemy 1
			if (GOPass==1){
				// Random.Range(1,5) on ints gives 1 to 4, so GO comes about one time in four, with
				// a small x and z jitter.
				GameObject GO1 = (GameObject) Instantiate(GO, new Vector3(transform.position.x + Point.x + Random.Range(-.3f, .3f) , transform.position.y + Point.y , transform.position.z + Random.Range (-.6f,.6f)), Quaternion.identity);
				GO1.transform.FindChild("Enemy1").GetComponent<Enemy1>().IsOut = false;
				GO1.transform.FindChild("Enemy1").GetComponent<Enemy1>().DelayStart = Random.Range(.5f,2.0f);
				GO1.transform.FindChild("Enemy1").GetComponent<Enemy1>().BiteTriggerPlayerDistance = 30.0f;
				GO1.transform.FindChild("Enemy1").GetComponent<Enemy1>().TimeInOutTrigger = Random.Range(1.0f,2.0f);
				GO1.transform.FindChild("Enemy1").GetComponent<Enemy1>().GetOutSpeed = Random.Range(3.0f,5.0f);
				
			// else spawn enemy 2	
			}else if (GOAlt != null){
				// Other draws spawn GOAlt without x jitter; with no GOAlt set, those points stay
				// empty.
				Instantiate(GOAlt, new Vector3(transform.position.x + Point.x , transform.position.y + Point.y , transform.position.z + Random.Range (-.3f, .3f)), Quaternion.identity);
				
			}
			
		}
		
		
		
	}
	
	
}
