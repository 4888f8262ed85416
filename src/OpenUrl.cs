/*
 * Opens url through the platform when this object is clicked.
 */
using UnityEngine;

public class OpenUrl : MonoBehaviour {

	public string url;

	void OnMouseDown()
	{
		print ("Open " + url);
		Application.OpenURL(url);
	}

}
