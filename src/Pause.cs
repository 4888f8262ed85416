/*
 * Pause button that stops and restarts time through Time.timeScale, swaps its sprite, and on
 * resume also closes the in-game menu.
 */
using UnityEngine;

public class Pause : MonoBehaviour {

	public Sprite SPause;
	public Sprite SStart;
	public bool IsPaused;
	private SpriteRenderer SpriteRenderer;
	private GameObject MenuLevel;
	private InGameMenu InGameMenu;
	private PlayerControls PlayerControls;
	
	void Start () {
		SpriteRenderer = GetComponent<SpriteRenderer>();
		MenuLevel = GameObject.Find("MenuLevel");	
		InGameMenu = GameObject.Find("Menu").GetComponent<InGameMenu>();
		PlayerControls = GameObject.Find("Player").GetComponent<PlayerControls>();	
		
	}
	
	void OnMouseDown () {
		
		print ("Pause Clicked");
		
		PlayerControls.DisableNextClick = true;
		
		IsPaused = SetPause(IsPaused);
		
	}
	
	/// <summary>
	/// The argument is the current paused state, and the new state is returned; the field is not
	/// written here because the parameter shadows it, so callers assign it.
	/// </summary>
	public bool SetPause(bool IsPaused) {

		if(IsPaused) {
			
			IsPaused = false;
			
			SpriteRenderer.sprite = SPause;
			
			Time.timeScale = 1;
			
			MenuLevel.SetActive(false);
			
			// Resuming hides the menu and marks InGameMenu closed; pausing leaves the menu alone,
			// and InGameMenu.SetOpen shows it itself.
			InGameMenu.IsOpen = false;
		}
		else {
			
			IsPaused = true;
			
			SpriteRenderer.sprite = SStart;
			
			Time.timeScale = 0;
		}
		
		return IsPaused;
	}
	
}
