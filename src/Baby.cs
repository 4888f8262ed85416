/*
 * Drives a collectible baby that waits until the player comes near and then circles the player.
 * Each physics step, FixedUpdate takes the squared distance to the player. The first time that
 * value drops below 1.5, the baby is counted found exactly once and starts chasing a point that
 * orbits the player. An unfound baby that starts flying instead drifts between random points near
 * its spawn position.
 */
using UnityEngine;

public class Baby : MonoBehaviour {

		public bool WasFound = false;
		Vector3 NextTargetPosition;
		Vector3[] NextTargetPos;
		GameObject Player;
		GameObject GameLogic;
		GameLogic GameLogicScript;
		float PlayerDistance;
		float RndRot;
		float PreviousX;
		float startTime;
		public float Speed = 0;
		public float Scale = 0;
		public bool StartFlying = false;
		public bool StartLookingLeft = false;
		Vector3 OriginalPos;
		float TempoTmpPos;
		float CTempoTmpPos;
		float InitZ; 
		AudioClip Sound_BabyCall;
		AudioSource AudioSourceGeneral;
		Animator Anim;


		// Use this for initialization
		void Start () {
				Anim = GetComponent<Animator> ();
				Player = GameObject.FindGameObjectWithTag("Player");
				GameLogic =  GameObject.FindGameObjectWithTag("GameLogic");
				GameLogicScript = GameLogic.GetComponent<GameLogic>();

				RndRot = Random.Range(0,360);
				// Every target sits on the plane at the player's Z plus 0.1, and distances are
				// measured on that same plane, so only X and Y matter.
				InitZ = Player.transform.position.z + 0.1f;
				OriginalPos = new Vector3 (transform.position.x,transform.position.y,InitZ);
				// Seconds between wander targets: 3 normally, or 30 with the low-quality setting.
				TempoTmpPos = 3;
				if(PlayerPrefs.GetInt("LowQualityOnOff") == 1){
					TempoTmpPos = 30;
				}
		
				if(Speed == 0)
						Speed = Random.Range (2.0f, 4.0f);

				transform.localScale = new Vector3(Scale,Scale,0);
				if(StartFlying){
						Anim.SetBool("IsFlying",true);
				}else{
						Anim.SetBool("IsGounded",true);
				}

				if(StartLookingLeft){
						transform.localScale = new Vector3(-Scale,Scale,0);
				}
	
				AudioSourceGeneral = gameObject.AddComponent<AudioSource> ();
				Sound_BabyCall = Resources.Load("Sounds/BabyCall") as AudioClip;

		}

		void FixedUpdate () {

				CalculDistancePlayer ();

				// PlayerDistance holds a squared length, so 1.5 here means a real distance of
				// about 1.22 units.
				if (PlayerDistance < 1.5f && !WasFound) {
						WasFound = true;
						GameLogicScript.FoundBabies++;
						Anim.SetBool("IsFlying",true);
						Anim.SetBool("IsGounded",false);
						FunctionsGenerals.PlaySoundFx(AudioSourceGeneral,Sound_BabyCall,0.7f,Random.Range(0.9f,1.2f),true);

						FunctionsGenerals.AddSavedBaby();
				}

				if (WasFound) {
						FindNextPos ();
						DoFly (PlayerDistance);
				}else if(StartFlying){
						// CTempoTmpPos starts at 0, so the first step already picks a target;
						// Time.deltaTime here is the fixed step length.
						CTempoTmpPos -= 1*Time.deltaTime;
						if(CTempoTmpPos < 0){
								FindNextPosLost ();
						}
						DoFly(0.5f);
				}


		}

		void CalculDistancePlayer(){
				var PlayerDistanceObj = new Vector3(Player.transform.position.x,Player.transform.position.y, InitZ) - new Vector3(transform.position.x,transform.position.y, InitZ);
				PlayerDistance = PlayerDistanceObj.sqrMagnitude;
		}

		void FindNextPos(){
				float newX = Mathf.Cos (Time.time * Speed + RndRot);
				// The target circles the player with radius 1, and 1/PlayerDistance lifts it
				// higher the closer the baby is, for example 0.5 higher at a squared distance of
				// 2.
				float newY = Mathf.Sin (Time.time * Speed + RndRot) + (1/PlayerDistance);
				NextTargetPosition = new Vector3 (Player.transform.position.x + newX, Player.transform.position.y + newY , InitZ);
		}

		void FindNextPosLost() {
				CTempoTmpPos = TempoTmpPos;
				float newX = OriginalPos.x + Random.Range(-1.5f,1.5f);
				float newY = OriginalPos.y + Random.Range(-1.5f,1.5f);
				NextTargetPosition = new Vector3 (newX,newY, InitZ);
		}

		void DoFly(float GivePlayerDistance) {
				// Found babies pass their squared distance as the step factor, so they catch up
				// faster from far away: at distance 2 (squared 4) and Speed 3 the limit is 12
				// units per second. Wandering uses a fixed factor of 0.5.
				transform.position = Vector3.MoveTowards (transform.position, NextTargetPosition,GivePlayerDistance * Speed * Time.deltaTime);

				// Facing follows the horizontal movement since the previous step.
				if (transform.position.x < PreviousX)
						transform.localScale = new Vector3 (-0.3f, 0.3f, 0);
				else
						transform.localScale = new Vector3 (0.3f, 0.3f, 0);

				PreviousX = transform.position.x;
		}

}
