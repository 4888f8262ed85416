/*
 * Opens and closes the in-game menu on click; opening pauses time and closing resumes it through
 * Pause, and IsOpen tracks the state.
 */
using UnityEngine;

public class InGameMenu : MonoBehaviour {
	
	private Pause Pause;
	private GameObject MenuLevel;
	public bool IsOpen;
	private PlayerControls PlayerControls;
	
	void Start () {
	
		Pause = GameObject.Find("Pause").GetComponent<Pause>();		
		MenuLevel = GameObject.Find("MenuLevel");	
		MenuLevel.SetActive(false);
		
		IsOpen = false;
		
		PlayerControls = GameObject.Find("Player").GetComponent<PlayerControls>();	
		
	}
	
	void OnMouseDown () {
		
		PlayerControls.DisableNextClick = true;
		
		IsOpen = SetOpen(IsOpen);
				
	}
	
	/// <summary>
	/// The parameter shadows the field, so the caller must store the return value, as OnMouseDown
	/// does; SetPause gets the opposite of the new open state because its argument means "currently
	/// paused".
	/// </summary>
	public bool SetOpen(bool IsOpen) {
	
		if(IsOpen) {
			
			IsOpen = false;
			
			Pause.SetPause(true);
			
			Pause.IsPaused = false;
			
			MenuLevel.SetActive(false);
		}
		else {
			
			IsOpen = true;
			
			Pause.SetPause(false);
			
			Pause.IsPaused = true;
			
			MenuLevel.SetActive(true);
		}
		
		return IsOpen;
	}
	
}
