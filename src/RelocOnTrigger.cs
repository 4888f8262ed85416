/*
 * Moves ToMove to a new spot whenever an object on layer 11 enters this trigger. X and Y each
 * start from either the stored start position or the current one. The NewLoc offset and a random
 * jitter within plus or minus Randomic are then added, and the z rotation is randomized within
 * plus or minus RandomRot. With ActivePreviousPipeYInc set, Y chains from the height that the last
 * move stored in the static GameLogic.PreviousPipeY.
 */
using UnityEngine;

public class RelocOnTrigger : MonoBehaviour {
	public GameObject ToMove;
	public Vector3 NewLoc; 
	public Vector3 Randomic;
	Vector3 OriginPos;
	public float RandomRot;
	public BoxCollider2D ScoreBoxCollider2D;
	public bool RelocOnXOrigin;
	public bool RelocOnYOrigin;
	public bool ActivePreviousPipeYInc;

	// Use this for initialization
	void Start () {
		
		OriginPos = ToMove.transform.position;
		// Reset here so the first chained move starts from height 0.
		GameLogic.PreviousPipeY = 0;

	}
	

	
	void OnTriggerEnter2D (Collider2D collision){
		
		if (collision.gameObject.layer == 11){
			//x
			float X = 0;
			if (RelocOnXOrigin == true){
				X = OriginPos.x;
			}else{
				X = ToMove.transform.position.x;
			}
			
			//y
			float Y = 0;
			if (RelocOnYOrigin == true){
				Y = OriginPos.y;
			}else{
				if (ActivePreviousPipeYInc == true)
				{
					Y = GameLogic.PreviousPipeY;
				}else{
					Y = ToMove.transform.position.y;
				}
			}
				ToMove.transform.position = new Vector3(X + NewLoc.x + Random.Range (-Randomic.x, Randomic.x), Y + NewLoc.y + Random.Range (-Randomic.y, Randomic.y ), OriginPos.z + NewLoc.z );
				ToMove.transform.localEulerAngles = new Vector3 (0,0, Random.Range (-RandomRot, RandomRot));
				
				if	(ScoreBoxCollider2D != null)
				{
					ScoreBoxCollider2D.enabled = true;
				}
				
				if	(ActivePreviousPipeYInc == true)
				{
					GameLogic.PreviousPipeY = ToMove.transform.position.y;
				}
				
				print ("PreviousPipeY " + GameLogic.PreviousPipeY);
				
		}
	}
	
}
