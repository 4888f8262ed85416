// A plain stand-in for the Unity engine: the player loop, messages, coroutines, scene loads and box physics,
// with a small host side that is not Unity's, for the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public static List<GameObject> Objects = new List<GameObject>();	// the scene's live objects, in creation order
		public static bool Quit;											// Application.Quit() was called

		internal const float FixedStep = 0.02f;
		internal static string PendingLevel;
		internal static Dictionary<string, Object> Resources = new Dictionary<string, Object>();

		static List<string> SceneNames = new List<string>();
		static Dictionary<string, Action> Builders = new Dictionary<string, Action>();
		static Dictionary<string, Type> Types = new Dictionary<string, Type>();
		static Dictionary<string, MethodInfo> Methods = new Dictionary<string, MethodInfo>();
		static List<Coroutine> Routines = new List<Coroutine>();
		static List<Object> ToDestroy = new List<Object>();
		static HashSet<(Collider2D, Collider2D)> Contacts = new HashSet<(Collider2D, Collider2D)>();
		static int Loading;				// while a scene is built or an object cloned, Awake waits
		static float Accumulator;
		static bool PendingPress, PendingRelease;
		static Vector3 PressPoint;
		static KeyCode PendingKey;
		static GameObject Pressed;

		// HOST SIDE
		public static void AddScene(string name, Action build) { SceneNames.Add(name); Builders[name] = build; }
		public static void AddResource(string path, Object asset) { Resources[path] = asset; }

		// a template held outside the scene; what is parented under it belongs to it
		public static GameObject Prefab(string name) {
			GameObject GO = new GameObject(name);
			MakeTemplate(GO);
			return GO;
		}

		public static void Press(Vector3 screenPoint) { PendingPress = true; PressPoint = screenPoint; }
		public static void Release() { PendingRelease = true; }
		public static void PressKey(KeyCode key) { PendingKey = key; }

		public static void Run(float seconds) {
			for (int i = 0; i < (int)Math.Round(seconds * 60f) && !Quit; i++) Frame(1f / 60f);
		}

		// starts over with an empty scene, prefs and clock
		public static void Reset() {
			foreach (GameObject GO in Objects) {
				GO.Destroyed = true;
				foreach (Component C in GO.Components) C.Destroyed = true;
			}
			Objects.Clear();
			Routines.Clear();
			ToDestroy.Clear();
			Contacts.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = Time.deltaTime = Accumulator = 0;
			Time.frameCount = 0;
			Time.timeScale = 1;
			Quit = PendingPress = PendingRelease = false;
			PendingKey = KeyCode.None;
			PendingLevel = null;
			Pressed = null;
			Application.loadedLevelName = "";
			Application.loadedLevel = 0;
		}

		public static void LoadScene(string name) {
			if (!Builders.ContainsKey(name)) {
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject GO in Objects.ToArray())
				if (GO && !IsKept(GO)) DestroyNow(GO);
			Pressed = null;
			// as Unity, not for the first scene
			bool First = Application.loadedLevelName == "";
			Application.loadedLevelName = name;
			Application.loadedLevel = SceneNames.IndexOf(name);
			Loading++;
			Builders[name]();
			Loading--;
			foreach (GameObject GO in Objects.ToArray()) AwakeAll(GO);
			if (!First)
				foreach (GameObject GO in Objects.ToArray()) Send(GO, "OnLevelWasLoaded", Application.loadedLevel);
		}

		// one frame of the player loop
		public static void Frame(float seconds) {
			Input.Down = PendingPress;
			Input.Up = PendingRelease;
			Input.Key = PendingKey;
			PendingPress = PendingRelease = false;
			PendingKey = KeyCode.None;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;

			StartAll();
			// No cap is put on the number of fixed steps in a frame here, whereas Unity limits a
			// frame's catch-up by its maximum allowed timestep.
			for (Accumulator += Time.deltaTime; Accumulator >= FixedStep; Accumulator -= FixedStep) {
				// Time.time stays at the frame's time during fixed steps, whereas Unity gives the
				// fixed step's own time there.
				Time.deltaTime = FixedStep;
				StartAll();
				Broadcast("FixedUpdate");
				Physics();
			}
			Time.deltaTime = seconds * Time.timeScale;
			if (Input.Down) {
				// The pointer position changes only on a press here, whereas Unity updates it
				// every frame.
				Input.mousePosition = PressPoint;
				Collider2D Hit = Camera.main == null ? null : ColliderAt(Camera.main.ScreenToWorldPoint(PressPoint), ~0);
				Pressed = Hit == null ? null : Hit.gameObject;
				if (Pressed) Send(Pressed, "OnMouseDown", null);
			}
			if (Input.Up && Pressed) {
				Send(Pressed, "OnMouseUp", null);
				Pressed = null;
			}

			StartAll();
			// No LateUpdate or OnGUI is sent here, unlike in Unity's player loop.
			Broadcast("Update");
			Resume(false);

			// end of the frame
			Resume(true);
			foreach (Object O in ToDestroy.ToArray()) DestroyNow(O);
			ToDestroy.Clear();
			if (PendingLevel != null) {
				string Level = PendingLevel;
				PendingLevel = null;
				LoadScene(Level);
			}
			Input.Down = Input.Up = false;
			Input.Key = KeyCode.None;
			Time.frameCount++;
		}

		// OBJECTS
		internal static void MakeTemplate(GameObject GO) {
			GO.Template = true;
			Objects.Remove(GO);
			foreach (Transform Child in GO.transform.Children) MakeTemplate(Child.gameObject);
		}

		static bool IsKept(GameObject GO) {
			return GO.Kept || (GO.transform.parent != null && IsKept(GO.transform.parent.gameObject));
		}

		internal static void Destroy(Object O) {
			if (O is GameObject || O is Component) { if (!ToDestroy.Contains(O)) ToDestroy.Add(O); }
			else if (O != null) O.Destroyed = true;
		}

		static void DestroyNow(Object O) {
			if (!O) return;
			GameObject GO = O as GameObject;
			if (GO == null) {
				Component C = (Component)O;
				// OnDisable is not sent before OnDestroy here, as it is in Unity.
				if (C is MonoBehaviour && ((MonoBehaviour)C).Awoken) Call((MonoBehaviour)C, "OnDestroy", null);
				C.Destroyed = true;
				C.gameObject.Components.Remove(C);
				return;
			}
			foreach (Transform Child in GO.transform.Children.ToArray()) DestroyNow(Child.gameObject);
			foreach (Component C in GO.Components.ToArray())
				if (C is MonoBehaviour && ((MonoBehaviour)C).Awoken) Call((MonoBehaviour)C, "OnDestroy", null);
			foreach (Component C in GO.Components) C.Destroyed = true;
			GO.Destroyed = true;
			if (GO.transform.parent != null) GO.transform.parent.Children.Remove(GO.transform);
			Objects.Remove(GO);
		}

		// Instantiate: the object with its children, each component a copy of its serialized fields,
		// references inside the cloned hierarchy pointing to the clones
		internal static GameObject Clone(GameObject Original, Vector3 Position, Quaternion Rotation) {
			Dictionary<Object, Object> Map = new Dictionary<Object, Object>();
			Loading++;
			GameObject Root = CloneTree(Original, null, Map);
			foreach (KeyValuePair<Object, Object> Pair in Map) {
				if (!(Pair.Key is Component) || Pair.Key is Transform) continue;
				// Only public fields are copied, and List or plain class values are shared rather
				// than copied, whereas Unity also copies private fields marked SerializeField and
				// makes new copies of serializable values.
				foreach (FieldInfo F in Pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if ((F.Attributes & FieldAttributes.NotSerialized) == 0 && !F.IsInitOnly) F.SetValue(Pair.Value, Remap(F.GetValue(Pair.Key), Map));
			}
			Loading--;
			Root.name = Original.name + "(Clone)";
			Root.transform.position = Position;
			Root.transform.rotation = Rotation;
			AwakeAll(Root);
			return Root;
		}

		static GameObject CloneTree(GameObject Original, Transform Parent, Dictionary<Object, Object> Map) {
			GameObject GO = new GameObject(Original.name);
			Map[Original] = GO;
			Map[Original.transform] = GO.transform;
			GO.tag = Original.tag;
			GO.layer = Original.layer;
			GO.ActiveSelf = Original.ActiveSelf;
			GO.transform.parent = Parent;
			GO.transform.localPosition = Original.transform.localPosition;
			GO.transform.localScale = Original.transform.localScale;
			GO.transform.localEulerAngles = Original.transform.localEulerAngles;
			foreach (Component C in Original.Components) {
				if (C is Transform || C.Destroyed) continue;
				Component Copy = (Component)Activator.CreateInstance(C.GetType());
				Copy.Owner = GO;
				GO.Components.Add(Copy);
				Map[C] = Copy;
			}
			foreach (Transform Child in Original.transform.Children) CloneTree(Child.gameObject, GO.transform, Map);
			return GO;
		}

		static object Remap(object Value, Dictionary<Object, Object> Map) {
			Object O = Value as Object;
			if (!ReferenceEquals(O, null) && Map.ContainsKey(O)) return Map[O];
			Array A = Value as Array;
			if (A == null) return Value;
			Array Copy = (Array)A.Clone();
			for (int i = 0; i < Copy.Length; i++) Copy.SetValue(Remap(Copy.GetValue(i), Map), i);
			return Copy;
		}

		internal static Type FindType(string Name) {
			if (!Types.ContainsKey(Name))
				foreach (Assembly A in AppDomain.CurrentDomain.GetAssemblies())
					foreach (Type T in A.GetTypes())
						if (T.Name == Name && typeof(Component).IsAssignableFrom(T)) Types[Name] = T;
			return Types[Name];
		}

		// MESSAGES
		static void Call(MonoBehaviour Target, string Name, object Arg) {
			string Key = Target.GetType().FullName + "." + Name;
			if (!Methods.ContainsKey(Key)) {
				MethodInfo Found = null;
				for (Type T = Target.GetType(); T != null && Found == null; T = T.BaseType)
					Found = T.GetMethod(Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				Methods[Key] = Found;
			}
			MethodInfo M = Methods[Key];
			if (M == null) return;
			object Result;
			try {
				Result = M.Invoke(Target, M.GetParameters().Length == 0 ? null : new object[] { Arg });
			}
			catch (TargetInvocationException E) {
				// as Unity does, the exception is logged and the game goes on
				Debug.LogError(E.InnerException);
				return;
			}
			if (Result is IEnumerator) StartCoroutine(Target, (IEnumerator)Result);
		}

		internal static void AwakeAll(GameObject GO) {
			if (Loading > 0 || GO.Template || !GO || !GO.activeInHierarchy) return;
			foreach (Component C in GO.Components.ToArray()) {
				MonoBehaviour M = C as MonoBehaviour;
				if (M == null || M.Awoken) continue;
				M.Awoken = true;
				// OnEnable is not sent after Awake here, unlike in Unity.
				Call(M, "Awake", null);
			}
			foreach (Transform Child in GO.transform.Children.ToArray()) AwakeAll(Child.gameObject);
		}

		static void StartAll() {
			for (bool Again = true; Again; ) {
				Again = false;
				foreach (GameObject GO in Objects.ToArray())
					foreach (Component C in GO.Components.ToArray()) {
						MonoBehaviour M = C as MonoBehaviour;
						if (M == null || !M.Awoken || M.Started || !M.enabled || !M || !GO.activeInHierarchy) continue;
						M.Started = Again = true;
						Call(M, "Start", null);
					}
			}
		}

		static void Broadcast(string Name) {
			foreach (GameObject GO in Objects.ToArray())
				foreach (Component C in GO.Components.ToArray()) {
					MonoBehaviour M = C as MonoBehaviour;
					if (M != null && M.Started && M.enabled && M && GO.activeInHierarchy) Call(M, Name, null);
				}
		}

		internal static void Send(GameObject GO, string Name, object Arg) {
			if (!GO || !GO.activeInHierarchy) return;
			foreach (Component C in GO.Components.ToArray())
				if (C is MonoBehaviour && ((MonoBehaviour)C).Awoken && C) Call((MonoBehaviour)C, Name, Arg);
		}

		// COROUTINES: null waits a frame, WaitForSeconds scaled seconds, WaitForEndOfFrame the end of this frame
		internal static Coroutine StartCoroutine(MonoBehaviour Owner, IEnumerator Routine) {
			Coroutine C = new Coroutine();
			C.Owner = Owner;
			C.Routine = Routine;
			Step(C);
			return C;
		}

		static void Step(Coroutine C) {
			Routines.Remove(C);
			if (!C.Routine.MoveNext()) return;
			C.Frame = Time.frameCount;
			// Any other yielded value, a nested coroutine included, waits one frame here, whereas
			// Unity waits for a yielded coroutine to finish.
			C.EndOfFrame = C.Routine.Current is WaitForEndOfFrame;
			C.Until = C.Routine.Current is WaitForSeconds ? Time.time + ((WaitForSeconds)C.Routine.Current).Seconds : 0;
			Routines.Add(C);
		}

		static void Resume(bool EndOfFrame) {
			foreach (Coroutine C in Routines.ToArray()) {
				if (!C.Owner || !C.Owner.gameObject.activeInHierarchy) Routines.Remove(C);
				else if (C.EndOfFrame == EndOfFrame && (EndOfFrame || (C.Frame < Time.frameCount && Time.time >= C.Until))) Step(C);
			}
		}

		// PHYSICS: boxes aligned with the axes
		internal static Collider2D ColliderAt(Vector2 Point, int LayerMask) {
			Collider2D Found = null;
			foreach (Collider2D C in Colliders()) {
				if ((LayerMask & (1 << C.gameObject.layer)) == 0 || !C.Box.Contains(new Vector3(Point.x, Point.y, 0))) continue;
				if (Found == null || C.transform.position.z <= Found.transform.position.z) Found = C;
			}
			return Found;
		}

		static List<Collider2D> Colliders() {
			List<Collider2D> All = new List<Collider2D>();
			foreach (GameObject GO in Objects.ToArray())
				if (GO.activeInHierarchy)
					foreach (Component C in GO.Components)
						if (C is Collider2D && ((Collider2D)C).enabled && C) All.Add((Collider2D)C);
			return All;
		}

		static void Physics() {
			List<Collider2D> All = Colliders();
			foreach (GameObject GO in Objects.ToArray()) {
				Rigidbody2D Body = GO.GetComponent<Rigidbody2D>();
				// Kinematic bodies are not moved here, though Unity moves a kinematic body by its
				// velocity.
				if (Body == null || Body.isKinematic || !GO.activeInHierarchy) continue;
				Body.velocity += new Vector2(0, -9.81f * Body.gravityScale * FixedStep);
				GO.transform.position += (Vector3)(Body.velocity * FixedStep);
				if (!Body.fixedAngle) GO.transform.Rotate(new Vector3(0, 0, Body.angularVelocity * FixedStep));
			}

			HashSet<(Collider2D, Collider2D)> Now = new HashSet<(Collider2D, Collider2D)>();
			for (int a = 0; a < All.Count; a++) {
				Collider2D A = All[a];
				Rigidbody2D Body = A.GetComponent<Rigidbody2D>();
				// A kinematic body is still pushed out of overlaps here, whereas Unity never moves
				// a kinematic body on contact.
				if (Body == null) continue;
				for (int b = 0; b < All.Count; b++) {
					Collider2D B = All[b];
					if (B.gameObject == A.gameObject || (B.GetComponent<Rigidbody2D>() != null && b < a) || !A || !B || Physics2D.GetIgnoreLayerCollision(A.gameObject.layer, B.gameObject.layer)) continue;
					Bounds BoxA = A.Box, BoxB = B.Box;
					if (!BoxA.Intersects(BoxB)) continue;
					Now.Add((A, B));
					string Phase = Contacts.Contains((A, B)) ? "Stay" : "Enter";
					if (A.isTrigger || B.isTrigger) {
						Send(A.gameObject, "OnTrigger" + Phase + "2D", B);
						Send(B.gameObject, "OnTrigger" + Phase + "2D", A);
						continue;
					}
					// the normal points toward A along the axis of least overlap; A's body is pushed out along it
					float OverX = Mathf.Min(BoxA.max.x, BoxB.max.x) - Mathf.Max(BoxA.min.x, BoxB.min.x);
					float OverY = Mathf.Min(BoxA.max.y, BoxB.max.y) - Mathf.Max(BoxA.min.y, BoxB.min.y);
					ContactPoint2D Contact = new ContactPoint2D();
					if (OverX < OverY) {
						Contact.normal = new Vector2(BoxA.center.x >= BoxB.center.x ? 1 : -1, 0);
						Contact.point = new Vector2(Contact.normal.x > 0 ? BoxB.max.x : BoxB.min.x, (Mathf.Max(BoxA.min.y, BoxB.min.y) + Mathf.Min(BoxA.max.y, BoxB.max.y)) / 2f);
						// When both have bodies, only A is moved, by the full overlap, whereas
						// Unity shares the correction between the bodies by mass.
						A.transform.position += new Vector3(Contact.normal.x * OverX, 0, 0);
						if (Body.velocity.x * Contact.normal.x < 0) Body.velocity = new Vector2(0, Body.velocity.y);
					}
					else {
						Contact.normal = new Vector2(0, BoxA.center.y >= BoxB.center.y ? 1 : -1);
						Contact.point = new Vector2((Mathf.Max(BoxA.min.x, BoxB.min.x) + Mathf.Min(BoxA.max.x, BoxB.max.x)) / 2f, Contact.normal.y > 0 ? BoxB.max.y : BoxB.min.y);
						A.transform.position += new Vector3(0, Contact.normal.y * OverY, 0);
						if (Body.velocity.y * Contact.normal.y < 0) Body.velocity = new Vector2(Body.velocity.x, 0);
					}
					Collision(A.gameObject, B.gameObject, Phase, Contact);
					Contact.normal = new Vector2(-Contact.normal.x, -Contact.normal.y);
					Collision(B.gameObject, A.gameObject, Phase, Contact);
				}
			}
			foreach ((Collider2D A, Collider2D B) in Contacts) {
				if (Now.Contains((A, B)) || !A || !B) continue;
				string Name = A.isTrigger || B.isTrigger ? "OnTriggerExit2D" : "OnCollisionExit2D";
				Send(A.gameObject, Name, Name == "OnTriggerExit2D" ? (object)B : Collision2DOf(B.gameObject, new ContactPoint2D[0]));
				Send(B.gameObject, Name, Name == "OnTriggerExit2D" ? (object)A : Collision2DOf(A.gameObject, new ContactPoint2D[0]));
			}
			Contacts = Now;
		}

		static void Collision(GameObject Receiver, GameObject Other, string Phase, ContactPoint2D Contact) {
			Send(Receiver, "OnCollision" + Phase + "2D", Collision2DOf(Other, new ContactPoint2D[] { Contact }));
		}

		static Collision2D Collision2DOf(GameObject Other, ContactPoint2D[] Points) {
			Collision2D C = new Collision2D();
			C.gameObject = Other;
			C.contacts = Points;
			return C;
		}
	}
}
