/*
 * Controls the main player: each click makes it flap upward while it drifts sideways in its
 * current direction, turning at walls and periodically while grounded. Collisions decide landings,
 * wall turns, death (layers 19, 18, 16) and finishing (layer 14). Death and finish are reported to
 * the GameLogic script through DelayGameOverScreen, IsWinScreen and ActivateFinish, and the camera
 * scripts read IsDied, HasFinish and the getters. Update turns input into a pending jump that
 * FixedUpdate applies, and both stop while GameLogic shows its start screen.
 */
using UnityEngine;

public class PlayerControls : MonoBehaviour {

		public bool IsGoingUp = false; //jump when this is passed true
		public float JumpPower = 0; //Power of the jump
		public float PlayerSpeed = 0; //How fast our player will be able to move left/right
		float CPlayerSpeed;
		public float AccelerationSpeed;
		public bool GraduateSpeed = false;
		public float PlayerScale = 2; //To increase the size of our player

		//Prebopulated
		public bool IsDied = true;
		public bool HasFinish = false; //To know if player is on finish
		float CVelocityUp;
		bool GoingLeft;
		public GameObject Plume;
		/// <summary>
		/// Wall-turn cool-down in seconds, counted down in Update only while the player is alive.
		/// </summary>
		float CanDetectCol;
		bool IsOnGround;
		public float TimerOnGroundChangeDir;
		float CTimerOnGroundChangeDir;
		public bool StartDirectRight;

		public bool DisableFlip = false;

		int CurrentLevel;

		Animator Anim;

		GameObject GameLogic;
		GameLogic GameLogicScript;
		Transitions T;
		int CountClicks;
		PoolManager PoolManager;
		public bool GodMode = false;
		public bool UseMaxAltitudeFly;
		public float MaxAltitudeFly = 0;

		AudioClip Sound_Flap;
		AudioClip Sound_Die;
		AudioClip Sound_Tile;
		AudioSource AudioSourceGeneral;

		AudioSource AudioSourceTile;
		Pause Pause;

		public bool DisableNextClick;

		void Start () {
				Time.timeScale = 1;
				GameLogic =  GameObject.FindGameObjectWithTag("GameLogic");
				GameLogicScript = GameLogic.GetComponent<GameLogic>();
				Anim = GetComponent<Animator> ();
				transform.localScale = new Vector3(PlayerScale,PlayerScale,0);
				HasFinish = false;
				IsOnGround = true;
				CountClicks = 0;
				PoolManager = GameObject.Find("PoolManager").GetComponent<PoolManager>();
				CTimerOnGroundChangeDir = TimerOnGroundChangeDir;
				// GoingLeft takes StartDirectRight as given, and FixedUpdate turns it into the
				// sign of PlayerSpeed.
				GoingLeft = StartDirectRight;
				AudioSourceGeneral = gameObject.AddComponent<AudioSource> ();
				AudioSourceTile = gameObject.AddComponent<AudioSource> ();
				Sound_Flap = Resources.Load("Sounds/playerflap") as AudioClip;
				Sound_Die = Resources.Load("Sounds/playerdie") as AudioClip;
				Sound_Tile = Resources.Load("Sounds/tile1") as AudioClip;
				Pause = GameObject.Find("Pause").GetComponent<Pause>();

				// In low quality the trail is removed and Plume is cleared, and every feather
				// spawn checks Plume for null, so no feathers appear.
				if(PlayerPrefs.GetInt("LowQualityOnOff") == 1){
						Destroy(GetComponent<TrailRenderer>());
						Plume = null;
				}
		}

		void OnTriggerEnter2D(Collider2D collision)
		{
				if(collision.gameObject.layer == 19 ) { // Here colision with Electric
						Anim.SetBool ("IsElec", true);
						// Setting fixedAngle to false lets the body rotate freely once
						// electrified.
						rigidbody2D.fixedAngle = false;

						// The effects run only on the first lethal hit, and never in GodMode; IsDied
						// is set below either way.
						if(!IsDied && !GodMode){

								if(Plume != null){
										for (int i = 0; i < 8; i++) {
												GameObject _Plume = PoolManager.Spawn(Plume);
												if(_Plume != null){
														_Plume.transform.position = new Vector3(transform.position.x + Random.Range(-1.0F, 1.0F),transform.position.y + Random.Range(-1.0F, 1.0F),transform.position.z + Random.Range(-1.0F, 1.0F));
												}
										}
								}
								// The game-over screen is due 3 seconds after the hit.
								GameLogic.GetComponent<GameLogic>().DelayGameOverScreen = Time.time + 3; // Set timer before game end

								iTween.ShakePosition(GameObject.FindGameObjectWithTag("MainCamera"), new Vector3(0.3f,0.3f,0), 1);

								FunctionsGenerals.PlaySoundFx(AudioSourceGeneral,Sound_Die,1f,1f,true);

						}

						// In GodMode this is cleared again on the next Update.
						IsDied = true;
						
				}
		}

		//Put if plaxer move sideway on colider
		void OnCollisionEnter2D(Collision2D collision)
		{
				if (collision.gameObject.layer == 21) { // Here colision with Ground && Stair

						// Only the first contact point is used, because the loop breaks after it.
						foreach (ContactPoint2D contact in collision.contacts) {
								Debug.DrawRay(contact.point, contact.normal, Color.red,6);
								Debug.DrawLine(contact.point,transform.position, Color.yellow,6);

								// Normals more than 135° from up are ceilings and only play a
								// sound, those within 45° of up are floors, and the rest are
								// walls.
								float Angle = Vector3.Angle (contact.normal, Vector3.up);

								if(Angle > 135 && Angle < 225){
										FunctionsGenerals.PlaySoundFx(AudioSourceTile,Sound_Tile,1f,Random.Range(2.0f,2.3f),false);
		
								}else if(Angle < 45 || Angle > 315){
										
										// A floor contact counts only if the player's centre is
										// above it.
										if(transform.position.y >  contact.point.y){
												IsOnGround = true;
												
												Anim.SetBool("IsGounded",true);
												CTimerOnGroundChangeDir = TimerOnGroundChangeDir;
								
												// CVelocityUp was taken in Update before this
												// contact, so it still holds the fall speed: only
												// landings faster than 10 units per second downward
												// make a sound.
												if(!IsDied && CVelocityUp < -10){
														FunctionsGenerals.PlaySoundFx(AudioSourceTile,Sound_Tile,1f,Random.Range(0.5f,0.8f),false);
												}
										}
				
								}else{ // Wall
										if(CanDetectCol < 0 && !DisableFlip){
												ChangeDir();
												// The 0.01-second cool-down keeps one wall from
												// turning the player twice in a row.
												CanDetectCol = 0.01f;

												FunctionsGenerals.PlaySoundFx(AudioSourceTile,Sound_Tile,2f,Random.Range(1.0f,1.3f),false);
										}

								}
								break;
						}

				}else if(collision.gameObject.layer == 18 ) { // Here colision with Electric


						// Death on layer 18 happens only once and never in GodMode: it spawns 20
						// feathers, punches the camera, and spins the body with torque and a small
						// upward push.
						if(!IsDied && !GodMode){
								Anim.SetBool ("IsDied", true);
								Anim.SetBool ("IsElec", false);

	
								
								if(!IsDied){

										if(Plume != null){
												for (int i = 0; i < 20; i++) {
														GameObject _Plume = PoolManager.Spawn(Plume);
														if(_Plume != null){
																_Plume.transform.position = new Vector3(transform.position.x + Random.Range(-1.0F, 1.0F),transform.position.y + Random.Range(-1.0F, 1.0F),transform.position.z + Random.Range(-1.0F, 1.0F));
														}
												}
										}

										GameLogicScript.DelayGameOverScreen = Time.time + 3; // Set timer before game end

										iTween.PunchPosition(GameObject.FindGameObjectWithTag("MainCamera"), new Vector3(0.3f,0.3f,0), 1); //PunchPosition and not ShakePosition because it is easier to control over possible errors  in cameras and bg

										FunctionsGenerals.PlaySoundFx(AudioSourceGeneral,Sound_Die,1f,1f,true);
								}
								
		
								rigidbody2D.fixedAngle = false;
								rigidbody2D.AddTorque(40);
								rigidbody2D.AddForce(Vector3.up * 50);
								IsDied = true;
						}


						
				} else if(collision.gameObject.layer == 16) {//Missile Explosion

						// Missile death follows the same steps as layer 18, but with the cooked
						// animation and 8 feathers.
						if(!IsDied && !GodMode){
								Anim.SetBool ("IsCooked", true);
								
								if(!IsDied){

										if(Plume != null){
												for (int i = 0; i < 8; i++) {
														GameObject _Plume = PoolManager.Spawn(Plume);
														if(_Plume != null){
																_Plume.transform.position = new Vector3(transform.position.x + Random.Range(-1.0F, 1.0F),transform.position.y + Random.Range(-1.0F, 1.0F),transform.position.z + Random.Range(-1.0F, 1.0F));
														}
												}
										}
										GameLogic.GetComponent<GameLogic>().DelayGameOverScreen = Time.time + 3; // Set timer before game end
										
										iTween.PunchPosition(GameObject.FindGameObjectWithTag("MainCamera"), new Vector3(0.3f,0.3f,0), 1); //PunchPosition and not ShakePosition because it is easier to control over possible errors  in cameras and bg

								}

								rigidbody2D.fixedAngle = false;
								rigidbody2D.AddTorque(40);
								rigidbody2D.AddForce(Vector3.up * 50);
								IsDied = true;

								
						}
						
						// The die sound and ForceExplosion run on every missile contact, even in
						// GodMode or after death; the colliding object must carry a Missile
						// component.
						FunctionsGenerals.PlaySoundFx(AudioSourceGeneral,Sound_Die,1f,1f,true);
						collision.gameObject.GetComponent<Missile>().ForceExplosion = true;

				}else if(collision.gameObject.layer == 14) { // Win condition
						HasFinish = true;
						// JumpPower becomes the small push that FixedUpdate adds each step during
						// the finish.
						JumpPower = 50;

						GameLogicScript.ActivateFinish();
						GameLogicScript.IsWinScreen = true;
				}

		}
		
		void Update () {
				if (GodMode) {
						IsDied = false;
				}

				// While the start screen shows, nothing below runs, so CVelocityUp is not
				// refreshed either.
				if(GameLogicScript.IsShowStartScreen){
						return;
				}

				CVelocityUp = rigidbody2D.velocity.y;

				if (!IsDied) {
						// Vertical speed beyond 4 in either direction switches a grounded
						// animation to flying.
						if (CVelocityUp > 4 || CVelocityUp < -4 ) {
								if (Anim.GetBool ("IsGounded")) {
										Anim.SetBool ("IsFlying", true);
										Anim.SetBool ("IsGounded", false);
								}
						}

						if (Input.GetMouseButtonDown (0) && !Pause.IsPaused) {

								// DisableNextClick swallows exactly one click and is cleared by
								// it.
								if(DisableNextClick){
										DisableNextClick = false;
										return;
								}

								bool CanFly = true;
								// With UseMaxAltitudeFly on, clicks above MaxAltitudeFly are
								// counted but do not flap.
								if(UseMaxAltitudeFly){
										if(transform.position.y > MaxAltitudeFly){
												CanFly = false;
										}
								}

								CountClicks++;
								if(CountClicks > 0 && CanFly){
										IsGoingUp = true;
										IsOnGround = false;
										Anim.SetBool("IsFlying",true);
										Anim.SetBool("IsGounded",false);

										if(Plume != null){
												GameObject _Plume = PoolManager.Spawn(Plume);
												if(_Plume != null){
														_Plume.transform.position = new Vector3(transform.position.x + Random.Range(-0.5F, 0.5F),transform.position.y + Random.Range(-0.5F, 0.5F),transform.position.z + Random.Range(-0.5F, 0.5F));
												}
										}

										FunctionsGenerals.PlaySoundFx(AudioSourceGeneral,Sound_Flap,1.5f,Random.Range(1.0f,1.3f),true);
								}

						}
						
						CanDetectCol -= 1 * Time.deltaTime;
		
				} else {
						// Each frame after death, the Timer and TimerShadow objects are looked up
						// by name and hidden, so both must exist in the scene.
						GameObject.Find("Timer").transform.renderer.enabled = false;
						GameObject.Find("TimerShadow").transform.renderer.enabled = false;
				}

		}
		
		
		void FixedUpdate () {

				if(GameLogicScript.IsShowStartScreen){

						return;
				}

				if (!IsDied) {
						if (IsGoingUp && !HasFinish) { //Check true then make jump
								// Zeroing the velocity before the force gives every flap the same
								// lift, whatever the fall speed.
								rigidbody2D.velocity = new Vector2 (0, 0);
								rigidbody2D.AddForce (Vector3.up * JumpPower);
								IsGoingUp = false;
						}

						if (HasFinish) {
								// Each step with upward speed below 15 adds JumpPower (50 after
								// the finish) and turns the collider off, so the player passes
								// through the level.
								if (rigidbody2D.velocity.y < 15) {
										rigidbody2D.AddForce (Vector3.up * JumpPower);
										collider2D.enabled = false;
								}
						}

						if (GoingLeft) {
								PlayerSpeed = Mathf.Abs (PlayerSpeed);
								transform.localScale = new Vector3 (PlayerScale, PlayerScale, 0);
								// The body tilts 3 degrees per unit of vertical speed, for example
								// 15° at a speed of 5, mirrored when facing the other way.
								transform.rotation = Quaternion.Euler (0, 0, rigidbody2D.velocity.y * 3);
						} else {
								PlayerSpeed = -Mathf.Abs (PlayerSpeed);
								transform.localScale = new Vector3 (-PlayerScale, PlayerScale, 0);
								transform.rotation = Quaternion.Euler (0, 0, -rigidbody2D.velocity.y * 3);
						}

						if (rigidbody2D.velocity.y < 0) {
								Anim.SetBool ("IsFlying", false);
						}

						if (!IsOnGround && !HasFinish) { //When not on ground and not on finish mode !

								if(!GraduateSpeed){
										CPlayerSpeed = PlayerSpeed;
								}else{
										// With GraduateSpeed, speed builds by AccelerationSpeed
										// per step from 0 after each landing up to PlayerSpeed,
										// in either direction.
										CPlayerSpeed += Mathf.Sign(PlayerSpeed) * AccelerationSpeed;
										// For example, PlayerSpeed -0.3 with AccelerationSpeed
										// 0.05 reaches -0.3 after 6 steps, while 0.07 would
										// overshoot to -0.35 at step 5 and be clamped back. If the
										// direction flips in the air, the speed runs back through
										// 0 toward the new sign instead of jumping to it.
										if(Mathf.Abs(CPlayerSpeed) > Mathf.Abs(PlayerSpeed)){
												CPlayerSpeed = PlayerSpeed;
										}
								}
								
								// The move happens once per physics step and is not scaled by
								// time.
								transform.Translate (CPlayerSpeed, 0, 0);

						}
		
						if (IsOnGround) {

								// Landing resets the graduated speed, so the next flight starts
								// from 0.
								CPlayerSpeed = 0;

								// While grounded, the direction flips every TimerOnGroundChangeDir
								// seconds.
								if (CTimerOnGroundChangeDir < 0) {
										CTimerOnGroundChangeDir = TimerOnGroundChangeDir;
										ChangeDir ();
								}

								CTimerOnGroundChangeDir -= 1 * Time.deltaTime;
						}
				}

		}


		public bool GetIsOnGround(){
				return IsOnGround;
		}

		public float GetCVelocityUp (){
				// Returns the vertical speed cached by the last Update that ran past the
				// start-screen check.
				return CVelocityUp;
		}

		public bool GetGoingLeft ()
		{
				return GoingLeft;
		}

		public bool ChangeDir(){

				if(GoingLeft){
						GoingLeft = false;
				} else {
						GoingLeft = true;
				}
				return GoingLeft;
		}

}
