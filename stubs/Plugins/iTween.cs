// A small replacement for the iTween library: the tweens and camera fade the scripts call, run in Update (the fade is only a value, nothing is drawn).
using UnityEngine;

public class iTween : MonoBehaviour {

	enum Kind { Move, Scale, Rotate, Shake, Punch, Fade }

	Kind Type;
	Vector3 Amount;				// amount to add, or size of the shake / punch
	float Duration;
	float Elapsed;
	Vector3 Origin;				// position before a shake or punch
	float FadeStart;
	float FadeEnd;

	public float Opacity;		// opacity of the fade overlay (0 clear, 1 covered)

	static GameObject FadeOverlay;	// the scene's one fade overlay

	public static void MoveAdd(GameObject target, Vector3 amount, float time) {
		Add(target, Kind.Move, amount, time);
	}

	public static void ScaleAdd(GameObject target, Vector3 amount, float time) {
		Add(target, Kind.Scale, amount, time);
	}

	public static void RotateAdd(GameObject target, Vector3 amount, float time) {
		Add(target, Kind.Rotate, amount, time);
	}

	public static void ShakePosition(GameObject target, Vector3 amount, float time) {
		Add(target, Kind.Shake, amount, time);
	}

	public static void PunchPosition(GameObject target, Vector3 amount, float time) {
		Add(target, Kind.Punch, amount, time);
	}

	public static GameObject CameraFadeAdd() {
		// gone after a scene load, then made again
		if (!FadeOverlay) {
			FadeOverlay = new GameObject("iTween Camera Fade");
			FadeOverlay.AddComponent<iTween>().Type = Kind.Fade;
		}
		return FadeOverlay;
	}

	public static void CameraFadeFrom(float amount, float time) {
		Fade(amount, 0f, time);
	}

	public static void CameraFadeTo(float amount, float time) {
		Fade(CameraFadeAdd().GetComponent<iTween>().Opacity, amount, time);
	}

	static void Add(GameObject target, Kind type, Vector3 amount, float time) {
		iTween tween = target.AddComponent<iTween>();
		tween.Type = type;
		tween.Amount = amount;
		tween.Duration = time;
		tween.Origin = target.transform.position;
	}

	static void Fade(float from, float to, float time) {
		iTween tween = CameraFadeAdd().GetComponent<iTween>();
		tween.FadeStart = from;
		tween.FadeEnd = to;
		tween.Duration = time;
		tween.Elapsed = 0f;
		tween.Opacity = from;
	}

	// part of the time done, 0 to 1
	float Done() {
		if (Duration <= 0f) return 1f;
		return Mathf.Min(Elapsed / Duration, 1f);
	}

	void Update () {
		float last = Done();
		Elapsed += Time.deltaTime;
		float t = Done();

		if (Type == Kind.Move) {
			transform.position += Amount * (t - last);
		} else if (Type == Kind.Scale) {
			transform.localScale += Amount * (t - last);
		} else if (Type == Kind.Rotate) {
			transform.eulerAngles += Amount * (t - last);
		} else if (Type == Kind.Shake) {
			if (t < 1f) {
				transform.position = Origin + new Vector3(Random.Range(-Amount.x, Amount.x), Random.Range(-Amount.y, Amount.y), Random.Range(-Amount.z, Amount.z));
			} else {
				transform.position = Origin;
			}
		} else if (Type == Kind.Punch) {
			transform.position = Origin + Amount * (1f - t);
		} else {
			// the overlay stays, keeping its opacity
			Opacity = FadeStart + (FadeEnd - FadeStart) * t;
			return;
		}

		if (t >= 1f) {
			Destroy(this);
		}
	}
}
