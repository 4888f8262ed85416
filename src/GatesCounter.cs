using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class GatesCounter : MonoBehaviour {

    public int Score;
    
    TextMesh TextMesh;

	// Use this for initialization
	void Start () {

        TextMesh = GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update () {
        // Rewritten every frame so changes to Score from other scripts show at once.
        TextMesh.text = Score.ToString();
	}
}
