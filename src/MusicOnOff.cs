/*
 * Flips the stored MusicOnOff flag on each click and refreshes the sprite; here a stored 1 means
 * music off.
 */
using UnityEngine;

public class MusicOnOff : MonoBehaviour {
	
	public Sprite On;
	public Sprite Off;
	private SpriteRenderer SpriteRenderer;
	
	void Start () {
		
		SpriteRenderer = GetComponent<SpriteRenderer>();
		
		// Because Start calls SetOnOff, an analytics event is also sent each time the button
		// loads, not only on clicks.
		SetOnOff();
	}
	
	void OnMouseDown () {
		
		if(PlayerPrefs.GetInt("MusicOnOff") == 1) {
			PlayerPrefs.SetInt("MusicOnOff", 0);
		}
		else {
			PlayerPrefs.SetInt("MusicOnOff", 1);
		}
		
		SetOnOff();
		
	}
	
	/// <summary>
	/// Reads the stored value and does not change it: 1 shows the Off sprite and reports "Music
	/// OFF", while anything else, including an unset key, shows On.
	/// </summary>
	public void SetOnOff () {
	
		if(PlayerPrefs.GetInt("MusicOnOff") == 1) {
			SpriteRenderer.sprite = Off;
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Options", "Music OFF");
		}
		else {
			SpriteRenderer.sprite = On;
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Options", "Music ON");
		}
	}
	
}
