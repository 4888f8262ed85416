using UnityEngine;

/// <summary>
/// Locked grid button. It keeps LevelUnlocked false and ignores clicks.
/// </summary>
public class LevelLoader_off : MonoBehaviour {

	public int LevelNumber;
	public bool LevelUnlocked;
	public Sprite[] Stars;
	
	void Start () {
		LevelUnlocked = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown () {
		
		
		
	}
	
}
