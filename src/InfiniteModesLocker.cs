/*
 * On every physics step, recomputes the InfinityModes flag from the highest level reached or a
 * paid unlock, then shows On when unlocked and Off otherwise.
 */
using UnityEngine;

public class InfiniteModesLocker : MonoBehaviour {
	public int LevelUnlocker;

	public GameObject On;
	public GameObject Off;

	// Use this for initialization
	void Start () {
		On.SetActive(false);
		Off.SetActive(true);
	}
	
	void FixedUpdate () {

		// With LevelUnlocker 10, HigherLevel 10 unlocks, while HigherLevel 9 stays locked unless
		// PaidInfinityModes is 1.
		if(PlayerPrefs.GetInt("HigherLevel") >= LevelUnlocker || PlayerPrefs.GetInt("PaidInfinityModes") == 1) {

			PlayerPrefs.SetInt("InfinityModes", 1);

		}
		else {

			PlayerPrefs.SetInt("InfinityModes", 0);

		}

		if(PlayerPrefs.GetInt("InfinityModes") == 1  || PlayerPrefs.GetInt("PaidInfinityModes") == 1) {

			On.SetActive(true);
			Off.SetActive(false);
		} 
		else {
			On.SetActive(false);
			Off.SetActive(true);
		
		}


	}
}
