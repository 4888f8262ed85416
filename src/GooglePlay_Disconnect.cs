using UnityEngine;

public class GooglePlay_Disconnect : MonoBehaviour {
	
	
	public TextMesh Status;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown() {
		print ("Disconnect Clicked");
		GooglePlayConnection.instance.disconnect ();
	}
}
