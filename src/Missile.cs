// A missile: explodes and leaves the scene once the player has touched it (ForceExplosion).
using UnityEngine;

public class Missile : MonoBehaviour {

	public bool ForceExplosion;		// set by PlayerControls on contact

	void Update () {
		if(ForceExplosion){
			print("Missile explodes");
			Destroy(gameObject);
		}
	}
}
