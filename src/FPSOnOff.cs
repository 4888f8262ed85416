/*
 * Toggles the stored FPSOnOff flag between 0 and 1 on each click, shows the On sprite for 1 and
 * Off for any other value, and reports each change to analytics.
 */
using UnityEngine;

public class FPSOnOff : MonoBehaviour {
	
	public Sprite On;
	public Sprite Off;
	private SpriteRenderer SpriteRenderer;
	
	void Start () {
		
		SpriteRenderer = GetComponent<SpriteRenderer>();
	
		if(PlayerPrefs.GetInt("FPSOnOff") == 1) {
			SpriteRenderer.sprite = On;
		}
		else {
			SpriteRenderer.sprite = Off;
		}
		
	}
	
	void OnMouseDown () {
		
		SetOnOff(PlayerPrefs.GetInt("FPSOnOff"));
	
	}
	
	/// <summary>
	/// IsOn is the value stored now: 1 switches to 0 with the Off sprite, and any other value,
	/// including an unset key read as 0, switches to 1.
	/// </summary>
	public void SetOnOff(int IsOn) {
	
		if(IsOn == 1) {
			SpriteRenderer.sprite = Off;
			PlayerPrefs.SetInt("FPSOnOff", 0);
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Options", "FPS OFF");
		}
		else {
			SpriteRenderer.sprite = On;
			PlayerPrefs.SetInt("FPSOnOff", 1);
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Options", "FPS ON");
		}
		
		print ("FPSOnOff " + PlayerPrefs.GetInt("FPSOnOff") );
	}
	
}
