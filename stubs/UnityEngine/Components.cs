// A plain stand-in for the Unity engine: the built-in components (no drawing, no sound device, boxes for physics).
using System.Collections.Generic;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f;

		// the enabled camera tagged MainCamera
		public static Camera main {
			get {
				foreach (GameObject GO in GameObject.FindGameObjectsWithTag("MainCamera")) {
					Camera C = GO.GetComponent<Camera>();
					if (C != null && C.enabled) return C;
				}
				return null;
			}
		}
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>
		/// This always works as an unrotated orthographic camera, unlike Unity, which uses the
		/// camera's projection and rotation.
		/// </summary>
		public Vector3 ViewportToWorldPoint(Vector3 position) {
			Vector3 P = transform.position;
			return new Vector3(P.x + (position.x - 0.5f) * 2f * orthographicSize * aspect, P.y + (position.y - 0.5f) * 2f * orthographicSize, P.z + position.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 position) {
			Vector3 P = transform.position;
			return new Vector3((position.x - P.x) / (2f * orthographicSize * aspect) + 0.5f, (position.y - P.y) / (2f * orthographicSize) + 0.5f, position.z - P.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
		}
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 V = WorldToViewportPoint(position);
			return new Vector3(V.x * Screen.width, V.y * Screen.height, V.z);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material;

		// a box on the object sized by its scale
		public Bounds bounds {
			// This is a unit box scaled by lossyScale, unlike Unity, which uses the mesh or sprite
			// extent and the rotation.
			get {
				Vector3 S = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Mathf.Abs(S.x), Mathf.Abs(S.y), Mathf.Abs(S.z)));
			}
		}
		public bool isVisible {
			// Only the main camera's view rectangle is tested, in x and y, whereas Unity counts
			// any camera, the editor's scene view included.
			get {
				Camera C = Camera.main;
				if (!enabled || !gameObject.activeInHierarchy || C == null) return false;
				Vector3 Min = C.ViewportToWorldPoint(Vector3.zero), Max = C.ViewportToWorldPoint(Vector3.one);
				Bounds B = bounds;
				return B.max.x >= Min.x && B.min.x <= Max.x && B.max.y >= Min.y && B.min.y <= Max.y;
			}
		}
	}

	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = Color.white;
		public Font font;
		public float characterSize = 1f;
		public int fontSize;
		public TextAnchor anchor;
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> Bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { Bools[name] = value; }
		public bool GetBool(string name) { bool Value; Bools.TryGetValue(name, out Value); return Value; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool isPlaying;
		bool Paused;		// only a paused source is resumed; a stopped one stays stopped

		public void Play() { isPlaying = true; Paused = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { isPlaying = true; }
		public void Stop() { isPlaying = false; Paused = false; }
		public void Pause() { Paused = Paused || isPlaying; isPlaying = false; }
		public void UnPause() { isPlaying = isPlaying || Paused; Paused = false; }
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity;
		public float gravityScale = 1f;
		public float mass = 1f;
		public bool fixedAngle;
		public bool isKinematic;

		public void AddForce(Vector2 force) { velocity += force * (Host.FixedStep / mass); }
		public void AddTorque(float torque) { angularVelocity += torque * Host.FixedStep / mass; }
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;

		internal virtual Vector2 Size { get { return new Vector2(1, 1); } }
		internal Bounds Box {
			get {
				Vector3 S = transform.lossyScale;
				return new Bounds(new Vector3(transform.position.x, transform.position.y, 0), new Vector3(Mathf.Abs(Size.x * S.x), Mathf.Abs(Size.y * S.y), 0));
			}
		}
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);

		internal override Vector2 Size { get { return size; } }
	}

	public class Collision2D {
		public GameObject gameObject;
		public ContactPoint2D[] contacts;
	}

	public struct ContactPoint2D {
		public Vector2 point;
		public Vector2 normal;
	}

	public struct RaycastHit2D {
		public Collider2D collider;
	}
}
