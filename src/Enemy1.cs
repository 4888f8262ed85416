// The hidden enemy: comes out of its place to bite while the player is near, then goes back in.
using UnityEngine;

public class Enemy1 : MonoBehaviour {

	public bool IsOut;						// true while out or coming out
	public float DelayStart;				// seconds before it may come out
	public float BiteTriggerPlayerDistance;	// comes out when the player is this near
	public float TimeInOutTrigger;			// seconds it stays out
	public float GetOutSpeed;				// units per second
	private float CTimeOut;
	private Vector3 InPos;					// hidden place, where it starts
	private float Height;					// how far it comes out, its own height
	private float OutHeight;				// how far it is out now
	private GameObject Player;

	void Start () {
		Player = GameObject.FindGameObjectWithTag("Player");
		InPos = transform.position;
		Height = transform.localScale.y;
	}

	void Update () {
		DelayStart -= Time.deltaTime;
		if(DelayStart > 0){
			return;
		}

		float PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);

		if(!IsOut && OutHeight == 0 && PlayerDistance < BiteTriggerPlayerDistance){
			IsOut = true;
			CTimeOut = TimeInOutTrigger;
		}

		// the stay out time counts once fully out
		if(IsOut && OutHeight == Height){
			CTimeOut -= Time.deltaTime;
			if(CTimeOut < 0){
				IsOut = false;
			}
		}

		OutHeight = Mathf.MoveTowards(OutHeight, IsOut ? Height : 0, GetOutSpeed * Time.deltaTime);
		transform.position = InPos + Vector3.up * OutHeight;
	}
}
