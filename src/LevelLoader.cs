/*
 * Playable level button: on start it shows the level's saved star sprite and formatted time; on
 * release it plays a click sound, then fades out over 2 seconds and loads the scene named by the
 * level number.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour {
	
	public int LevelNumber;
	public bool LevelUnlocked;
	public Sprite[] Stars;
	private Transitions T;
	private FunctionsGenerals Func;
	private AudioClip AudioClip;
	private AudioSource AudioSource;
	
	// Use this for initialization
	void Start () {
	
		T = gameObject.AddComponent("Transitions") as Transitions;
		Func = gameObject.AddComponent("FunctionsGenerals") as FunctionsGenerals;
		
		// The saved star count indexes Stars directly, so Stars needs an entry for each count that
		// can be stored; an unset key reads 0 and picks Stars[0].
		transform.FindChild("stars").GetComponent<SpriteRenderer>().sprite = Stars[PlayerPrefs.GetInt("StarsLevel-"+LevelNumber)];
		// The time text comes from the FunctionsGenerals component added just above, so Func must
		// be set first.
		transform.FindChild("timed").GetComponent<TextMesh>().text = Func.Time2Screen( PlayerPrefs.GetInt("TimeLevel-"+LevelNumber) );
		
		AudioSource = gameObject.AddComponent<AudioSource>();	
		AudioClip = Resources.Load("Sounds/clickmenu") as AudioClip;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseUp () {
		
		FunctionsGenerals.PlaySoundFx(AudioSource, AudioClip, 1.0f, Random.Range(1.0f,1.3f), false);
		
		StartCoroutine(T.LoadLevel(LevelNumber.ToString(), 2, true));
	}
	
}
