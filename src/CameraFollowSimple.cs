/*
 * Eases this object toward the target each frame while keeping its starting Z, and stops once the
 * player has finished.
 */
using UnityEngine;

public class CameraFollowSimple : MonoBehaviour {

		public Transform target;
		public float dampTime = 0.15f;
		private float DelaydampTime = 1;
		private float ActivedampTime = 0.01f;
		private bool IsDied;

		private PlayerControls playercontrols;

		public bool Active_Tracking;
		public float startTime;
		private float OriginalZ;

		// Use this for initialization
		void Start () {
				startTime = Time.time;
				playercontrols = GameObject.Find("Player").GetComponent<PlayerControls>();
				DelaydampTime += startTime;
				OriginalZ = transform.position.z;

		}

		void Update () {
				if (playercontrols != null && playercontrols.HasFinish) {
						Active_Tracking = false;
				}

				
				if (Active_Tracking) {
						if (target && Active_Tracking) {
			
								// For the first second after Start, the per-frame blend is only
								// 0.01 times the frame time; after that, dampTime takes over.
								if(Time.time > DelaydampTime){
										ActivedampTime = dampTime;
								}
				

								// Slerp is applied to positions as vectors, then Z is restored.
								transform.position = Vector3.Slerp(transform.position, target.position, ActivedampTime * Time.deltaTime);
								transform.position = new Vector3(transform.position.x,transform.position.y,OriginalZ);

						} 
				}
		}
}
