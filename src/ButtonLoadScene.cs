/*
 * Button that can fade the scene in on start; when pressed it plays a click sound at a random
 * pitch, sends an analytics event, then fades out and loads SceneName through a Transitions
 * component it added to itself.
 */
using UnityEngine;

public class ButtonLoadScene : MonoBehaviour {
	
	public string SceneName;
	public bool FadeIn;
	public bool FX;
	private Transitions T;
	
	private AudioClip AudioClip;
	private AudioSource AudioSource;
	
	public string Even_Stats_Name;
		
	void Start () {
	
		T = gameObject.AddComponent("Transitions") as Transitions;
		
		if(FadeIn) {
			T.TransitionIn(1);
		}
		
		AudioSource = gameObject.AddComponent<AudioSource>();	
		AudioClip = Resources.Load("Sounds/clickmenu") as AudioClip;
		
	}
	
	void OnMouseDown () {
	
		FunctionsGenerals.PlaySoundFx(AudioSource, AudioClip, 1.0f, Random.Range(1.0f,1.3f), false);
		
		// An empty Even_Stats_Name falls back to the object's name, and the action becomes "Press"
		// instead of "Pressed".
		if(Even_Stats_Name != string.Empty)
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Pressed", Even_Stats_Name);
		else
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Press", gameObject.name);
		
		StartCoroutine(T.LoadLevel(SceneName, 1, FX));
	
	}
	
}
