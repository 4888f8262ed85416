/*
 * Fills the scene with decorative players based on the saved HigherLevel: one for every multiple
 * of 5 below HigherLevel plus PopulationBoost, each with a random position, size, jump, speed and
 * turn timer.
 */
using UnityEngine;

public class FakePlayerSpawner : MonoBehaviour {
		public GameObject FakePlayer;
		GameObject FakePlayerCreated;
		public float Scaler;
		public int PopulationBoost;

		void Start () {
				if(PlayerPrefs.GetInt("HigherLevel") > 0){
						for(int i = 1; i < PlayerPrefs.GetInt("HigherLevel") + PopulationBoost; i++){
								// For example, HigherLevel 12 and PopulationBoost 0 run i from 1
								// to 11, so two are spawned, at 5 and at 10.
								if(i % 5 == 0){
										FakePlayerCreated = (GameObject)Instantiate(FakePlayer,new Vector3(Random.Range(-5f,5f),Random.Range(8f,15f),-5), Quaternion.identity);
										FakePlayerCreated.GetComponent<FakePlayerControls>().PlayerScale = Random.Range(0.7f,1.2f) + Scaler;
										FakePlayerCreated.GetComponent<FakePlayerControls>().JumpPower = Random.Range(400f,600f);
										FakePlayerCreated.GetComponent<FakePlayerControls>().PlayerSpeed = Random.Range(0.2f,0.4f);
										FakePlayerCreated.GetComponent<FakePlayerControls>().TimerOnGroundChangeDir = Random.Range(1.5f,3f);
								}
						}
				}
		}
		
		void Update () {
	
		}
}
