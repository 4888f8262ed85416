using UnityEngine;
using System;


public class LoopGeneral : MonoBehaviour {

	// new loop
	// add in project settings, pre-initialize audio system at 22500 (+7ms delay) and remove pop from android sounds
	
	public string AppAndroidId;					// Unique ID of the Application for no-ads

	// All Lvl Name here
	public string[] SceneName;					// Array of Name of scene
	/// <summary>
	/// Matched by index with SceneName and LevelDescription; a null entry stops the music for that
	/// scene.
	/// </summary>
	public AudioClip[] MusicName;				// Array of Music to play as in the array of SceneName!
	// End - All Lvl Name here
	
	//
	public int[] AdOnWinPerCentageChange;		// figures of % change to display an Ad at End Game according to level (used also for the loopgates)
	
	[System.NonSerialized]
	public string PlayingMusic;					// Music playing at Start	
	// END

	public string[] LevelDescription;					// description of each lvl

	void Start () {

		// first try to select music or stop music if inactive
		MusicSwitcher();

		print ("Lan : " + Application.systemLanguage);
		
		
	}

	// have to be DONTDESTROYONLOAD to have it in every level !
	void Awake(){
		// Kept across scenes; GameLogic creates a GeneralLoop only when none is found, avoiding
		// duplicates.
		DontDestroyOnLoad(this);
		// also keep the MusicManager !
		DontDestroyOnLoad (MusicManager.getMusicEmitter());
  	}
	
	void OnLevelWasLoaded(int level) {
		MusicSwitcher();
	}

	// delay for collecting !
	public int frameFreq = 30;

	void Update () {
				
		// Music settings are polled every frameFreq frames instead of every frame; frameFreq must
		// not be zero.
		if (Time.frameCount % frameFreq == 0) {
			// deepsleep !
			GC.Collect();
			
			// step2 music
			MusicOnOff();
		}
		// Close application on Android and BACK BUTTON
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
		
	}

	// check the music to attach with any scene and stop config from base 
	void MusicSwitcher(){
		
		string CurrentName = Application.loadedLevelName;
		for (int i =0; i < SceneName.Length; i++){
			// if the name is found
			if (SceneName[i] == CurrentName){
				if (MusicName[i] == null){
					MusicManager.stop();
					PlayingMusic = null;
					return;
				}else if (PlayingMusic != MusicName[i].name){
					
					PlayingMusic = MusicName[i].name;
					MusicManager.setVolume(0.2f);	
					MusicManager.play(MusicName[i],0.5f,0.5f);
					return;
				}
			}
		}
	}
	
	// check Configuration Variables music
	public void MusicOnOff(){
		// A stored 1 means music is switched off.
		if (PlayerPrefs.GetInt("MusicOnOff") == 1){
			MusicManager.setVolume(0.0f);
			MusicManager.pause();
		}else{
			MusicManager.setVolume(0.2f);
			MusicManager.unpause();
		}
	}
	
	public string Return_LevelDescription(){
		string CurrentName = Application.loadedLevelName;
		for (int i =0; i < SceneName.Length; i++){
			// if the name is found
			if (SceneName[i] == CurrentName){
				return LevelDescription[i];
			}
		}
		// An unlisted scene returns an empty string, which has no '|' for GameLogic to split on.
		return string.Empty;
	}

}
