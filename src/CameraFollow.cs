/*
 * Moves the gameplay camera: first an intro scroll to CameraEndTarget, then smooth following of
 * the target within vertical limits, with optional zoom based on speed. Each frame it reads
 * PlayerControls: HasFinish stops tracking, IsDied changes the framing, and ground state, vertical
 * speed and direction decide where in the viewport the player sits.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

		public Transform target;
		public Rigidbody2D targetRigidbody;
		public float dampTime = 0.15f;
		private float DelaydampTime = 1;
		private float InitTargetDelta;
		public float TargetDelta = 0.3f;
		private bool IsDied;
		private Vector3 velocity = Vector3.zero;
		private PlayerControls playercontrols;
		public float X = 0;
		public bool LockX = true;
		public bool Active_Tracking;
		public float startTime;
		public float MaxDownPos = 0;
		public float MaxUpPos = 0;
		bool ReadyToPlay;
		public float IntroScrollSpeed;
		public Transform CameraEndTarget;

		public bool CanZoom = false;
		public float ZoomPower = 0;
		public float ZoomSpeed = 0;
		float OriginalOrthographicSize;

		public bool CamCantBackDown = false;
		public bool CamCantBackUp = false;

		// Use this for initialization
		void Start () {
				startTime = Time.time;
				playercontrols = GameObject.Find("Player").GetComponent<PlayerControls>();
				InitTargetDelta = TargetDelta;
				Active_Tracking = true;
				DelaydampTime += startTime;
				targetRigidbody = target.GetComponent<Rigidbody2D>();
				OriginalOrthographicSize = Camera.main.orthographicSize;
		}

		void Update () {

				if (CanZoom) {
						if(!playercontrols.HasFinish && !playercontrols.IsDied){
								var speed = Mathf.Abs(targetRigidbody.velocity.x) + Mathf.Abs(targetRigidbody.velocity.y);
								// The view widens with the player's speed. With an original size
								// of 5, a speed sum of 10 and ZoomPower 5, the size eases toward
								// 7, and the next line scales this object by the same ratio, 1.4.
								Camera.main.orthographicSize = Mathf.Lerp(Camera.main.orthographicSize, OriginalOrthographicSize + (speed/ZoomPower), ZoomSpeed * Time.deltaTime);
				
								var objBg = Camera.main.orthographicSize / OriginalOrthographicSize;
								
								transform.localScale = new Vector3(objBg,objBg,transform.localScale.z);
						}

				}

				if(playercontrols.HasFinish){
						Active_Tracking = false;
				}


				if (Active_Tracking) {
						if ( playercontrols.IsDied) {
								if(playercontrols.GetIsOnGround()){
										// TargetDelta is overwritten here and stays changed for
										// the rest of the run.
										TargetDelta = InitTargetDelta;
								}else{
										TargetDelta = 0.8f;
								} 
						}

						var tempoPlayerVelocity = playercontrols.GetCVelocityUp ();
						var tempoTargetDelta = TargetDelta;

						if (tempoPlayerVelocity < 0) {
								// While falling, the player is held higher in the viewport,
								// leaving more room below. With TargetDelta 0.3, a speed of -5
								// gives 0.8, and -10 gives 1.3, which is clamped to 1.
								tempoTargetDelta = TargetDelta - (tempoPlayerVelocity/10);
								tempoTargetDelta = Mathf.Clamp(tempoTargetDelta,TargetDelta,1);
						}


						if (target && Active_Tracking) {

								// Until the intro ends, the method returns every frame and no
								// following happens; a click jumps straight to the end point.
								if(!ReadyToPlay){
										if(CameraEndTarget == null) {
												ReadyToPlay = true;
												return;
										}
										if (Input.GetMouseButtonDown (0)) {
												transform.position = CameraEndTarget.position;
										}
				
										transform.position = Vector3.MoveTowards(transform.position, CameraEndTarget.position, IntroScrollSpeed * Time.deltaTime);
				
										if(transform.position == CameraEndTarget.position){
												ReadyToPlay = true;
										}
										return;
								}

								float tempoDE = .5f;

								// When airborne with X unlocked, the player is placed at 10% or
								// 90% of the viewport width depending on GetGoingLeft.
								if (!LockX && !playercontrols.GetIsOnGround()) {
									
										if (playercontrols.GetGoingLeft()) {
												tempoDE = 0.1f;
										}else{
												tempoDE = 0.9f;
										}
								}


								Vector3 point = camera.WorldToViewportPoint(target.position);
								// delta is the world offset between the target and the point where
								// it should appear, so adding it to the camera puts the target at
								// that viewport spot.
								Vector3 delta = target.position - camera.ViewportToWorldPoint(new Vector3(tempoDE, tempoTargetDelta, point.z));	
								Vector3 destination = transform.position + delta;

								if (CamCantBackDown) {
										// With CamCantBackDown, MaxDownPos only rises to the
										// highest Y reached, so the camera never goes back down;
										// CamCantBackUp does the mirror of this for MaxUpPos.
										if (transform.position.y > MaxDownPos) {
												MaxDownPos = transform.position.y;
										}
								}

								if (CamCantBackUp) {
										if (transform.position.y < MaxUpPos) {
												MaxUpPos = transform.position.y;
										}
								}

								// Both limits apply even when the flags are off, so if MaxDownPos
								// exceeds MaxUpPos the camera is held at MaxUpPos.
								if (destination.y < MaxDownPos) {
										destination = new Vector3(destination.x, MaxDownPos, destination.z);
								} 
								if (destination.y > MaxUpPos) {
										destination = new Vector3(destination.x, MaxUpPos, destination.z);
								}

								if(LockX){
										destination.x = X;
								}

								// velocity is carried between frames by SmoothDamp and must
								// persist for the damping to stay smooth.
								transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);


						} 
				}
		}
}
