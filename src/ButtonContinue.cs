/*
 * Resumes play from the in-game menu when clicked: it unpauses through the Pause component, syncs
 * Pause's IsPaused field and hides the menu object.
 */
using UnityEngine;

public class ButtonContinue : MonoBehaviour {
	
	private Pause Pause;
	private GameObject MenuLevel;
	private PlayerControls PlayerControls;
	
	void Start () {
		
		Pause = GameObject.Find("Pause").GetComponent<Pause>();	
		MenuLevel = GameObject.Find("MenuLevel");
		PlayerControls = GameObject.Find("Player").GetComponent<PlayerControls>();	
	}
	
	
	void OnMouseDown () {
		print ("Continue Clicked");
	
		// Passing true takes SetPause's unpause branch; its return value is dropped, so IsPaused
		// is cleared by hand below.
		Pause.SetPause(true);
		
		Pause.IsPaused = false;
		
		MenuLevel.SetActive(false);
		
		PlayerControls.DisableNextClick = true;
		
	}
	
}
