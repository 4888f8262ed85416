// A plain stand-in for the Unity engine: objects, game objects and their components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool Destroyed;
		string Name = "";

		public virtual string name { get { return Name; } set { Name = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.Destroyed; }
		public static bool operator ==(Object a, Object b) {
			bool AliveA = a, AliveB = b;
			if (!AliveA || !AliveB) return AliveA == AliveB;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		/// <summary>
		/// Only a GameObject is copied here, since a component passed in leaves GO null, whereas
		/// Unity clones that component's game object and returns the matching component of the
		/// copy.
		/// </summary>
		public static Object Instantiate(Object original) {
			GameObject GO = original as GameObject;
			return Host.Clone(GO, GO.transform.position, GO.transform.rotation);
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Host.Clone((GameObject)original, position, rotation);
		}
		public static void Destroy(Object obj) { Host.Destroy(obj); }
		public static void DontDestroyOnLoad(Object target) {
			GameObject GO = target as GameObject;
			if (target is Component) GO = ((Component)target).gameObject;
			GO.Kept = true;
		}
	}

	public class Component : Object {
		internal GameObject Owner;

		public override string name { get { return Owner.name; } set { Owner.name = value; } }
		public GameObject gameObject { get { return Owner; } }
		public Transform transform { get { return Owner.transform; } }
		public string tag { get { return Owner.tag; } set { Owner.tag = value; } }
		public Renderer renderer { get { return Owner.renderer; } }
		public Collider2D collider2D { get { return Owner.collider2D; } }
		public Rigidbody2D rigidbody2D { get { return Owner.rigidbody2D; } }
		public Camera camera { get { return Owner.camera; } }
		public T GetComponent<T>() where T : Component { return Owner.GetComponent<T>(); }
		public Component GetComponent(string type) { return Owner.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : Component { return Owner.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool Awoken, Started;

		public static void print(object message) { Debug.Log(message); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
	}

	public class Coroutine {
		internal MonoBehaviour Owner;
		internal IEnumerator Routine;
		internal int Frame;
		internal float Until;
		internal bool EndOfFrame;
	}

	public sealed class GameObject : Object {
		internal List<Component> Components = new List<Component>();
		internal bool Kept, Template, ActiveSelf = true;
		Transform Trans;

		/// <summary>
		/// Any string is taken as a tag in this stub, unlike Unity, which throws when an undefined
		/// tag is set or searched for.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name) {
			this.name = name;
			Trans = new Transform();
			Trans.Owner = this;
			Components.Add(Trans);
			Host.Objects.Add(this);
		}

		public Transform transform { get { return Trans; } }
		public bool activeSelf { get { return ActiveSelf; } }
		public bool activeInHierarchy { get { return ActiveSelf && (Trans.parent == null || Trans.parent.gameObject.activeInHierarchy); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public void SetActive(bool value) {
			ActiveSelf = value;
			if (activeInHierarchy) Host.AwakeAll(this);
		}

		public Component GetComponent(Type type) {
			foreach (Component C in Components)
				if (!C.Destroyed && type.IsInstanceOfType(C)) return C;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return GetComponent(Host.FindType(type)); }
		/// <summary>
		/// Inactive children are searched too here, while Unity's default search returns only
		/// components on active game objects.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component {
			T Found = GetComponent<T>();
			for (int i = 0; i < Trans.childCount && Found == null; i++)
				Found = Trans.GetChild(i).gameObject.GetComponentInChildren<T>();
			return Found;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string className) { return AddComponent(Host.FindType(className)); }
		public Component AddComponent(Type componentType) {
			Component C = (Component)Activator.CreateInstance(componentType);
			C.Owner = this;
			// as Unity's serializer does: public strings start empty and public arrays hold nothing
			foreach (FieldInfo F in componentType.GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if ((F.Attributes & FieldAttributes.NotSerialized) != 0 || F.GetValue(C) != null) continue;
				if (F.FieldType == typeof(string)) F.SetValue(C, "");
				else if (F.FieldType.IsArray) F.SetValue(C, Array.CreateInstance(F.FieldType.GetElementType(), 0));
			}
			Components.Add(C);
			if (C is TextMesh && renderer == null) AddComponent<MeshRenderer>();
			Host.AwakeAll(this);
			return C;
		}

		public static GameObject Find(string name) {
			foreach (GameObject GO in Host.Objects.ToArray())
				if (GO && GO.name == name && GO.activeInHierarchy) return GO;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) {
			GameObject[] Found = FindGameObjectsWithTag(tag);
			return Found.Length > 0 ? Found[0] : null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			List<GameObject> Found = new List<GameObject>();
			foreach (GameObject GO in Host.Objects.ToArray())
				if (GO && GO.tag == tag && GO.activeInHierarchy) Found.Add(GO);
			return Found.ToArray();
		}
	}

	public class Transform : Component {
		Vector3 LocalPosition, Euler;
		Transform Parent;
		internal List<Transform> Children = new List<Transform>();

		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Parent rotation and scale are ignored in this stub: world position is the parent's
		/// position plus the local offset, where Unity also turns and scales that offset by the
		/// parent.
		/// </summary>
		public Vector3 position {
			get { return Parent == null ? LocalPosition : Parent.position + LocalPosition; }
			set { LocalPosition = Parent == null ? value : value - Parent.position; }
		}
		public Vector3 localPosition { get { return LocalPosition; } set { LocalPosition = value; } }
		/// <summary>
		/// This holds only the object's own angles, the same as localEulerAngles, while Unity's
		/// rotation also includes the parents' rotations.
		/// </summary>
		public Quaternion rotation { get { return Quaternion.Euler(Euler.x, Euler.y, Euler.z); } set { Euler = value.eulerAngles; } }
		public Vector3 eulerAngles { get { return Euler; } set { Euler = value; } }
		public Vector3 localEulerAngles { get { return Euler; } set { Euler = value; } }
		public Vector3 lossyScale {
			get {
				Vector3 S = Parent == null ? Vector3.one : Parent.lossyScale;
				return new Vector3(S.x * localScale.x, S.y * localScale.y, S.z * localScale.z);
			}
		}

		public Transform parent {
			get { return Parent; }
			set {
				Vector3 World = position;
				if (Parent != null) Parent.Children.Remove(this);
				Parent = value;
				if (Parent != null) {
					Parent.Children.Add(this);
					if (Parent.gameObject.Template) Host.MakeTemplate(gameObject);
				}
				position = World;
			}
		}
		public int childCount { get { return Children.Count; } }
		public Transform GetChild(int index) { return Children[index]; }
		public Transform FindChild(string name) {
			foreach (Transform Child in Children)
				if (Child.name == name) return Child;
			return null;
		}

		// along the local axes, turned by the z angle
		public void Translate(Vector3 translation) {
			float A = Euler.z * Mathf.PI / 180f;
			position += new Vector3(translation.x * Mathf.Cos(A) - translation.y * Mathf.Sin(A), translation.x * Mathf.Sin(A) + translation.y * Mathf.Cos(A), translation.z);
		}
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 eulerAngles) { Euler += eulerAngles; }
	}
}
