// The level's chrono, on the object named Timer: counts the time while TimerOn and shows it in its TextMesh.
using UnityEngine;

public class Chrono : MonoBehaviour {

	public bool TimerOn;			// counts only while true, set by GameLogic
	public string TimerResult;		// the time as "mm:ss:cc", read by GameLogic
	private float TimeCount;		// seconds counted so far
	private int Minutes;
	private int Seconds;
	private int Cents;				// hundredths of a second
	private TextMesh TextMesh;

	void Start () {
		TextMesh = GetComponent<TextMesh>();
	}

	void Update () {
		if(TimerOn){
			TimeCount += Time.deltaTime;
		}

		int AllCents = (int) (TimeCount * 100);
		Minutes = AllCents / 6000;
		Seconds = (AllCents / 100) % 60;
		Cents = AllCents % 100;

		// shown as FunctionsGenerals.Time2Screen shows a stored time, e.g. 01:05:42
		TimerResult = Minutes.ToString("00") + ":" + Seconds.ToString("00") + ":" + Cents.ToString("00");
		TextMesh.text = TimerResult;
	}

	// the time as the digits MMSSCC, 1:05:42 gives 10542
	public int ScoreTime () {
		return Minutes * 10000 + Seconds * 100 + Cents;
	}
}
