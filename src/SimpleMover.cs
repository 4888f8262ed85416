/*
 * Each physics step, moves the object by Speeds units per second along its own local axes.
 */
using UnityEngine;

public class SimpleMover : MonoBehaviour {
	public Vector3 Speeds;

	void FixedUpdate () {
		transform.Translate(Speeds * Time.deltaTime);
	}
}
