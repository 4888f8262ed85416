/*
 * Carries the player along with this object while a layer-11 body touches it, by making this
 * transform the player's parent until contact ends.
 */
using UnityEngine;

public class OnContactMakeParent : MonoBehaviour {

	// the player
	GameObject Player;

	void Start () {
		Player = GameObject.FindGameObjectWithTag("Player");
	}
	
	void OnCollisionStay2D(Collision2D collision){
				if (collision.gameObject.layer == 11){
				Player.transform.parent = this.transform;
			}
		}
	
	void OnCollisionExit2D(Collision2D collision){
		if (collision.gameObject.layer == 11){
			Player.transform.parent = null;
		}
	}

}
