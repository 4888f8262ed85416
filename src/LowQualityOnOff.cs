/*
 * Toggles the stored LowQualityOnOff flag between 0 and 1 on each click, shows the On sprite for 1
 * and Off for any other value, and reports each change to analytics.
 */
using UnityEngine;

public class LowQualityOnOff : MonoBehaviour {
	
	public Sprite On;
	public Sprite Off;
	private SpriteRenderer SpriteRenderer;
	
	void Start () {
		
		SpriteRenderer = GetComponent<SpriteRenderer>();
	
		if(PlayerPrefs.GetInt("LowQualityOnOff") == 1) {
			SpriteRenderer.sprite = On;
		}
		else {
			SpriteRenderer.sprite = Off;
		}
		
	}
	
	void OnMouseDown () {
		
		SetOnOff(PlayerPrefs.GetInt("LowQualityOnOff"));
	
	}
	
	/// <summary>
	/// IsOn is the value stored now: 1 switches to 0 with the Off sprite, and any other value,
	/// including an unset key read as 0, switches to 1.
	/// </summary>
	public void SetOnOff(int IsOn) {
	
		if(IsOn == 1) {
			SpriteRenderer.sprite = Off;
			PlayerPrefs.SetInt("LowQualityOnOff", 0);
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Options", "Low Quality OFF");
		}
		else {
			SpriteRenderer.sprite = On;
			PlayerPrefs.SetInt("LowQualityOnOff", 1);
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Options", "Low Quality ON");
		}
		
		print ("LowQualityOnOff " + PlayerPrefs.GetInt("LowQualityOnOff") );
	}
	
}
