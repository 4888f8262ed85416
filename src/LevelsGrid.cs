/*
 * Builds the level-select grid on start, filling rows left to right and then moving down from this
 * object's position; each button gets its level number, and levels beyond HigherLevel use the
 * locked prefab.
 */
using UnityEngine;

public class LevelsGrid : MonoBehaviour {
	
	public GameObject Bouton;
	
	public GameObject Bouton_Off;
	 
	public int BoutonsPerLine = 5;
	public int BoutonsTotal = 25;
	public float BoutonMargin = 0.1f;
	
	private GameObject BoutonCreated;
	
	private Transitions T;
	
	public bool Reset;
		
	// Use this for initialization
	void Start () {
		T = gameObject.AddComponent("Transitions") as Transitions;
		
		int LineCounter = 0;
		
		int BoutonCounter = 0;
		
		// BoutonMargin becomes a scale factor, for example 0.1 gives 1.1, so each cell is 10%
		// larger than the button's rendered bounds.
		BoutonMargin+=1;
		
		float BoutonWidth = Bouton.renderer.bounds.size.x * BoutonMargin;
		
		float BoutonHeight = Bouton.renderer.bounds.size.y * BoutonMargin;
	
		T.TransitionIn(1);
	
		// Once a level above 1 has been reached, the Hand object is moved to x 10.
		if( PlayerPrefs.GetInt("HigherLevel") > 1 ) {
			
			GameObject.Find("Hand").transform.position = new Vector3(10,0,0);
			
		}
	
		for(int i=1; i<=BoutonsTotal; i++) {
			
				BoutonCounter++;
		 
				// BoutonCounter is already 1 for the first column, so that column's x is the
				// origin plus one cell width minus half a button; a width of 2 with factor 1.1
				// gives the origin + 2.2 - 1.
				float NewX = transform.position.x + (BoutonCounter * BoutonWidth) - Bouton.renderer.bounds.size.x / 2;
		  
				float NewY = transform.position.y - (LineCounter * BoutonHeight) - Bouton.renderer.bounds.size.y / 2;
			
				float NewZ = transform.position.z;		
		
			
			// Level 1 is always playable, even with HigherLevel unset; with HigherLevel 3, levels
			// 4 and up get the locked prefab.
			if(PlayerPrefs.GetInt("HigherLevel") < i && i > 1) {
				
				BoutonCreated = (GameObject) Instantiate(Bouton_Off, new Vector3(NewX,NewY,NewZ), Quaternion.identity);
				BoutonCreated.GetComponent<LevelLoader_off>().LevelNumber = i;
				BoutonCreated.GetComponent<LevelLoader_off>().LevelUnlocked = false;
				
				BoutonCreated.GetComponentInChildren<TextMesh>().text = i.ToString();
			}
			else {
				
				BoutonCreated = (GameObject) Instantiate(Bouton, new Vector3(NewX,NewY,NewZ), Quaternion.identity);
				BoutonCreated.GetComponent<LevelLoader>().LevelNumber = i;
				BoutonCreated.GetComponent<LevelLoader>().LevelUnlocked = true;
				
				BoutonCreated.GetComponentInChildren<TextMesh>().text = i.ToString();
			}	
		
			// After BoutonsPerLine buttons the next button starts a new row; with the defaults, 25
			// buttons fill 5 rows of 5.
			if(BoutonCounter == BoutonsPerLine) {
				
				BoutonCounter = 0;
		 		
				LineCounter++;
			}
		}
	}
	
	void Update () {
		
		// Setting Reset while running wipes all saved PlayerPrefs once, then clears the flag.
		if(Reset) {
			PlayerPrefs.DeleteAll();
			
			Reset = false;
		}
	}
}
