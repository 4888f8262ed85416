/*
 * Moves a pooled object downward with a side-to-side sway for 3 seconds, then returns it to
 * PoolManager and randomises its mirroring, sway phase and fall speed again so it can be reused.
 */
using UnityEngine;

public class Plume : MonoBehaviour {
	
	private float CosFall;
	private float Gravity;
	public float Scale;
	private PoolManager PoolManager;
	private float TimeAlive;
	private float CTimeAlive;
	
	void Start () {
		
		float ins = Random.Range(0.0f,1.0f);
		
		// About half the time the x scale is negated, mirroring the sprite.
		if(ins > 0.5f) {
			transform.localScale = new Vector3(-Scale,Scale,1);
		}
		else {
			transform.localScale = new Vector3(Scale,Scale,1);
		}
		
		CosFall = Random.Range(0.0f,360.0f);
		// Min is larger than max here, but the result still lies between -0.8 and -0.5 units per
		// second of downward drift.
		Gravity = Random.Range(-0.5f,-0.8f);
		transform.rotation = Quaternion.identity;
		
		PoolManager = GameObject.Find("PoolManager").GetComponent<PoolManager>();
		
		TimeAlive = 3.0f;
		CTimeAlive = TimeAlive;
	}
	
	void FixedUpdate () {
		
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the lifetime counts in
		// physics steps.
		CTimeAlive -= Time.deltaTime;
		FallingAnim();
		
		if(CTimeAlive < 0.0f){
			PoolManager.Despawn(gameObject);
			Preinit ();
		}
	}
	
	void FallingAnim () {
		
		CosFall += 0.005f;
		
		// Horizontal speed swings between -4 and 4 units per second; CosFall grows 0.005 radians
		// per step, so a full sway takes about 1257 steps.
		float v =  Mathf.Cos(CosFall)*4;
		
		transform.Translate( v * Time.deltaTime, Gravity * Time.deltaTime , 0 );
		
	}
	
	/// <summary>
	/// Resets the same state as Start, except the PoolManager lookup and TimeAlive, so a despawned
	/// object starts fresh.
	/// </summary>
	public void Preinit() {
		float ins = Random.Range(0.0f,1.0f);
		
		if(ins > 0.5f) {
			transform.localScale = new Vector3(-Scale,Scale,1);
		}
		else {
			transform.localScale = new Vector3(Scale,Scale,1);
		}
		
		CosFall = Random.Range(0.0f,360.0f);
		Gravity = Random.Range(-0.5f,-0.8f);
		transform.rotation = Quaternion.identity;
			
		CTimeAlive = TimeAlive;
		
	}
}
