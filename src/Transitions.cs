/*
 * Camera fade helpers built on iTween: fade in, fade out with an optional scale, rotate and move
 * effect, and a coroutine that fades out, then loads a scene.
 */
using UnityEngine;
using System.Collections;

public class Transitions : MonoBehaviour {
	
	public void TransitionIn(float WaitTime) {
		iTween.CameraFadeAdd();
		iTween.CameraFadeFrom(1f,WaitTime);
	}
	
	public void TransitionOut(float WaitTime, bool FX = false) {
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(1f,WaitTime);
	
		if(FX) {
			iTween.ScaleAdd(gameObject, new Vector3(1.5f,1.5f,0),0.8f);
			iTween.RotateAdd(gameObject, new Vector3(0,0,5),0.5f);
			iTween.MoveAdd(gameObject, new Vector3(0,1,-0.5f),1f);
		}
	}
	
	/// <summary>
	/// Must be started with StartCoroutine; WaitForSeconds counts scaled time, so it does not
	/// advance while Time.timeScale is 0.
	/// </summary>
	public IEnumerator LoadLevel(string LevelName, int WaitTime, bool FX = false) {
	
		TransitionOut(WaitTime,FX);
	
		yield return new WaitForSeconds(WaitTime);
	
		Application.LoadLevel(LevelName);
		
	}
}
