// Stand-in for the Unity engine (not Unity's code): objects, components, behaviours and transforms,
// with only the members that the game's scripts, the start and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = Engine.Clone((GameObject)original, null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Sync(clone);
			return clone;
		}

		public static void Destroy(Object obj) {
			GameObject go = obj as GameObject;
			// Only GameObjects are queued here, so a component passed in is left in place, unlike
			// Unity, which removes that component from its object.
			if (go != null) Engine.toDestroy.Add(go);
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keepOnLoad = true;
		}

		public static Object[] FindObjectsOfType(Type type) {
			List<Component> found = new List<Component>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy) found.AddRange(go.components.FindAll(c => type.IsInstanceOfType(c)));
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool activeSelf = true;
		internal bool keepOnLoad;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool active {
			get { return activeInHierarchy; }
			set { activeSelf = value; Engine.Sync(this); }
		}

		internal bool activeInHierarchy {
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Collider collider { get { return GetComponent<Collider>(); } }

		public static GameObject Find(string name) {
			return Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			// A tag that was never defined gives null in this stub, unlike Unity, which throws.
			return Engine.objects.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour) Engine.Sync(this);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}

		public Component GetComponent(string type) {
			return components.Find(c => c.GetType().Name == type);
		}

		public T GetComponentInChildren<T>() where T : Component {
			if (!activeInHierarchy) return null;
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
				if (found == null) found = child.gameObject.GetComponentInChildren<T>();
			return found;
		}

		public void SetActiveRecursively(bool state) {
			foreach (Transform t in transform.Descendants()) t.gameObject.activeSelf = state;
			Engine.Sync(this);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		// Calls the method, private ones too, on each behaviour of an active object.
		public void SendMessage(string methodName, object value) {
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool awake, live, started;

		public void StartCoroutine(IEnumerator routine) {
			Engine.Step(new Engine.Routine { owner = this, body = routine });
		}

		public void StartCoroutine(string methodName) {
			StartCoroutine((IEnumerator)Engine.Call(this, methodName, null));
		}

		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.Routine { owner = this, method = methodName, due = Engine.clock + time });
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public void Translate(float x, float y, float z) {
			position = position + rotation * new Vector3(x, y, z);
		}

		public void Rotate(Vector3 axis, float angle) {
			localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
		}

		// Finds inactive children too.
		public Transform FindChild(string name) {
			// Only a direct child with exactly this name matches, and a path such as a/b is not
			// split, unlike Unity.
			return children.Find(t => t.gameObject.name == name);
		}

		internal List<Transform> Descendants() {
			List<Transform> all = new List<Transform> { this };
			foreach (Transform child in children) all.AddRange(child.Descendants());
			return all;
		}
	}
}
