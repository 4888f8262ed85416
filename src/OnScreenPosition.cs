/*
 * Places this object once at a viewport point, e.g. (0.5,0.5) for screen centre, at the main
 * camera's z plus 5.
 */
using UnityEngine;

public class OnScreenPosition : MonoBehaviour {

	// position in viewport coordinates
	public Vector2 ScreenPos;

	void Start () {

		Vector3 ori = Camera.main.camera.ViewportToWorldPoint(new Vector3(ScreenPos.x,ScreenPos.y,Camera.main.camera.nearClipPlane));
		ori = new Vector3(ori.x,ori.y,Camera.main.camera.transform.position.z + 5);
		transform.position = ori;
		
	}

}
