/*
 * Adds ToAdd to an integer PlayerPrefs entry on each click and shows the stored value in a
 * TextMesh.
 */
using UnityEngine;

public class ButtonIntEditor : MonoBehaviour {
	
	public TextMesh VisualValue;
	public string StoredPlayerDataName;
	public int ToAdd;
	
	// Use this for initialization
	void Start () {
		VisualValue.text = PlayerPrefs.GetInt(StoredPlayerDataName).ToString();
	}
	
	void OnMouseUp () {
		// A key that is not set reads as 0, so the first click stores just ToAdd.
		int nVal = PlayerPrefs.GetInt(StoredPlayerDataName) + ToAdd;
		PlayerPrefs.SetInt( StoredPlayerDataName, nVal );
		VisualValue.text = nVal.ToString();
	}
}
