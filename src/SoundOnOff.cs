/*
 * Flips the stored SoundOnOff flag on each click, swaps the sprite and reports the change; here a
 * stored 1 means sound off.
 */
using UnityEngine;

public class SoundOnOff : MonoBehaviour {
	
	public Sprite On;
	public Sprite Off;
	private SpriteRenderer SpriteRenderer;
	
	void Start () {
		
		SpriteRenderer = GetComponent<SpriteRenderer>();
	
		if(PlayerPrefs.GetInt("SoundOnOff") == 1) {
			SpriteRenderer.sprite = Off;
		}
		else {
			SpriteRenderer.sprite = On;
		}
		
	}
	
	void OnMouseDown () {
		
		SetOnOff(PlayerPrefs.GetInt("SoundOnOff"));
	
	}
	
	/// <summary>
	/// IsOn is the value stored now: 1 stores 0, shows On and reports "Sound ON", while any other
	/// value stores 1, shows Off and reports "Sound OFF".
	/// </summary>
	public void SetOnOff(int IsOn) {
	
		if(IsOn == 1) {
			SpriteRenderer.sprite = On;
			PlayerPrefs.SetInt("SoundOnOff", 0);
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Options", "Sound ON");
		}
		else {
			SpriteRenderer.sprite = Off;
			PlayerPrefs.SetInt("SoundOnOff", 1);
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Options", "Sound OFF");
		}
	}
	
}
