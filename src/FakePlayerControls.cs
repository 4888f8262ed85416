/*
 * Runs a decorative copy of the player that flaps on every mouse click, drifts sideways while
 * airborne, and turns around at walls and after resting on the ground. Contacts on layer 21 are
 * sorted into ground and wall hits, Update turns clicks into a pending jump, and FixedUpdate
 * applies the jump, facing, tilt and sideways movement.
 */
using UnityEngine;

public class FakePlayerControls : MonoBehaviour {

		public bool IsGoingUp = false; //jump when this is passed true
		public float JumpPower = 0; //Power of the jump
		public float PlayerSpeed = 0; //How fast our player will be able to move left/right
		public float PlayerScale = 2; //To increase the size of our player

		//Prebopulated
		public bool HasFinish = false; //To know if player is on finish
		float CVelocityUp;
		bool GoingLeft;
		public GameObject Plume;
		float CanDetectCol;
		bool IsOnGround;
		public float TimerOnGroundChangeDir = 2;
		float CTimerOnGroundChangeDir;

		Animator Anim;

		void Start () {
				Anim = GetComponent<Animator> ();
				transform.localScale = new Vector3(PlayerScale,PlayerScale,0);
				HasFinish = false;
				IsOnGround = true;
		}

		//Put if plaxer move sideway on colider
		void OnCollisionEnter2D(Collision2D collision)
		{
				if (collision.gameObject.layer == 21) { // Here colision with Ground && Stair

						// Only the first contact point is examined, because the loop breaks after
						// it.
						foreach (ContactPoint2D contact in collision.contacts) {
								Debug.DrawRay(contact.point, contact.normal, Color.red,2);

								// Normals within 45° of up count as ground, those more than 135°
								// from up (ceilings) are ignored, and the rest are walls.
								float Angle = Vector3.Angle (contact.normal, Vector3.up);

								if(Angle > 135 && Angle < 225){

								}else if(Angle < 45 || Angle > 315){
										IsOnGround = true;
										Anim.SetBool("IsGounded",true);
										CTimerOnGroundChangeDir = TimerOnGroundChangeDir;

								}else{
										if(CanDetectCol < 0){
												ChangeDir();
												// The 0.01-second cool-down stops a burst of wall
												// contacts from flipping the direction straight
												// back.
												CanDetectCol = 0.01f;
										}
								}
								break;
						}

				}
		}

		void Update () {
				CVelocityUp = rigidbody2D.velocity.y;
				
				if (CVelocityUp > 4 || CVelocityUp < -4 ) {
						if (Anim.GetBool ("IsGounded")) {
								Anim.SetBool ("IsFlying", true);
								Anim.SetBool ("IsGounded", false);
						}
				}

				if(Input.GetMouseButtonDown(0)){
						IsGoingUp = true;
						IsOnGround = false;
						Anim.SetBool("IsFlying",true);
						Anim.SetBool("IsGounded",false);
				}

				CanDetectCol -= 1 * Time.deltaTime;
		}


		void FixedUpdate () {

				if( IsGoingUp && !HasFinish ){ //Check true then make jump
						// Zeroing the velocity first gives every jump the same height, whatever
						// the previous fall speed.
						rigidbody2D.velocity = new Vector2(0,0);
						rigidbody2D.AddForce(Vector3.up * JumpPower);
						IsGoingUp = false;
				}

				// After the finish, upward force keeps being added while vertical speed is below
				// 15.
				if (HasFinish) {
						if (rigidbody2D.velocity.y < 15) {
								rigidbody2D.AddForce(Vector3.up * JumpPower);
						}
				}

				if (GoingLeft) {
						PlayerSpeed = Mathf.Abs(PlayerSpeed);
						transform.localScale = new Vector3(PlayerScale,PlayerScale,0);
						// The body tilts 3 degrees per unit of vertical speed, for example 15° at
						// a speed of 5.
						transform.rotation = Quaternion.Euler (0,0,rigidbody2D.velocity.y*3);
				} else {
						PlayerSpeed = -Mathf.Abs(PlayerSpeed);
						transform.localScale = new Vector3(-PlayerScale,PlayerScale,0);
						transform.rotation = Quaternion.Euler (0,0,-rigidbody2D.velocity.y*3);
				}

				if (rigidbody2D.velocity.y < 0) {
						Anim.SetBool("IsFlying",false);
				}

				if(!IsOnGround && !HasFinish){ //When not on ground and not on finish mode !

						// The move happens once per physics step and is not scaled by time, so
						// PlayerSpeed is in units per step.
						transform.Translate(PlayerSpeed, 0,0);

				}

				
				if (IsOnGround) {

						// While grounded, the direction flips every TimerOnGroundChangeDir
						// seconds.
						if(CTimerOnGroundChangeDir < 0){
								CTimerOnGroundChangeDir = TimerOnGroundChangeDir;
								ChangeDir();
						}

						CTimerOnGroundChangeDir -= 1 * Time.deltaTime;
				}

		}


		public bool GetIsOnGround(){
				return IsOnGround;
		}

		public float GetCVelocityUp (){
				return CVelocityUp;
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
