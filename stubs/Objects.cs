// Stand-in for the game engine (UnityEngine 4.x): objects, components and the 4.x shortcut
// properties. Destroy takes effect at the end of the frame; then the object equals null.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;
		internal virtual bool gone => destroyed;

		public static void Destroy (Object obj) {
			if ((object)obj != null) Engine.Destroy(obj);
		}

		public static Object Instantiate (Object original) {
			// Only a GameObject can be cloned here; a component fails the cast, where Unity copies
			// its whole GameObject and returns the copy's matching component.
			GameObject o = (GameObject)original;
			return o.Clone(o.transform.position, o.transform.eulerAngles);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return ((GameObject)original).Clone(position, rotation.euler);
		}

		internal virtual void Remove () { destroyed = true; }

		public static bool operator == (Object a, Object b) {
			bool noA = (object)a == null || a.gone, noB = (object)b == null || b.gone;
			return noA || noB ? noA && noB : ReferenceEquals(a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }
		public override bool Equals (object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode () { return base.GetHashCode(); }
		/// <summary>
		/// Gives the bare name; Unity adds the type in brackets, as in Cube
		/// (UnityEngine.GameObject).
		/// </summary>
		public override string ToString () { return name; }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();
		internal bool live = true;

		public GameObject () : this("New Game Object") { }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public Renderer renderer => GetComponent<Renderer>();

		public T GetComponent<T> () where T : Component {
			return components.Find(c => c is T) as T;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			if (live && !Engine.building) Awaken(c);
			return c;
		}

		/// <summary>Calls the method on every script of this object that has it.</summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call(c, methodName, value);
		}

		public static GameObject Find (string name) {
			// The whole name is compared, so a name containing '/' is not followed as a path, as
			// Unity does.
			return Engine.objects.Find(g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Engine.objects.Find(g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.FindAll(g => g.tag == tag).ToArray();
		}

		internal GameObject Clone (Vector3 position, Vector3 euler) {
			GameObject go = new GameObject(name + "(Clone)") { tag = tag };
			go.transform.position = position;
			go.transform.eulerAngles = euler;
			foreach (Component c in components)
				if (!(c is Transform)) go.components.Add(c.Copy(go));
			if (!Engine.building) go.Awaken();
			return go;
		}

		internal void Awaken () {
			foreach (Component c in components.ToArray()) Awaken(c);
		}

		static void Awaken (Component c) {
			if (c is MonoBehaviour b && !b.awoken) {
				b.awoken = true;
				Engine.Call(b, "Awake");
			} else if (c is AudioSource s && s.playOnAwake) {
				s.Play();
			}
		}

		internal override void Remove () {
			destroyed = true;
			live = false;
			Engine.objects.Remove(this);
			foreach (GameObject child in Engine.objects.ToArray())
				if ((object)child.transform.parent == transform) child.Remove();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool removed;
		internal override bool gone => removed || gameObject.gone;

		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		public Camera camera => gameObject.camera;
		public Renderer renderer => gameObject.renderer;

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }

		internal Component Copy (GameObject to) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = to;
			if (c is MonoBehaviour b) b.started = b.awoken = false;
			return c;
		}

		internal override void Remove () {
			removed = true;
			gameObject.components.Remove(this);
		}
	}

	/// <summary>Scripts get Awake, Start, FixedUpdate, Update, LateUpdate, OnGUI and the messages
	/// by name from the frame loop.</summary>
	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine) { Engine.StartRoutine(this, routine); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component {
		Vector3 local, euler;
		Transform parentTransform;

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent {
			get => parentTransform;
			set { Vector3 p = position; parentTransform = value; position = p; }
		}

		public Vector3 localPosition { get => local; set => local = value; }

		public Vector3 position {
			// Only the parent's position and turn enter here; Unity also applies the parents'
			// scale, which this stub lacks.
			get => (object)parentTransform == null ? local : parentTransform.position + parentTransform.Rotate(local);
			set => local = (object)parentTransform == null ? value : parentTransform.Unrotate(value - parentTransform.position);
		}

		/// <summary>Degrees in 0..360, turned about z, then x, then y.</summary>
		public Vector3 eulerAngles {
			get => euler;
			set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		public Vector3 forward => Axes(2);
		internal Vector3 right => Axes(0);
		internal Vector3 up => Axes(1);

		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude == 0) return;
			eulerAngles = new Vector3(MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}

		internal Vector3 Rotate (Vector3 v) { return right * v.x + up * v.y + forward * v.z; }
		internal Vector3 Unrotate (Vector3 v) { return new Vector3(Vector3.Dot(v, right), Vector3.Dot(v, up), Vector3.Dot(v, forward)); }

		Vector3 Axes (int axis) {
			float a = euler.x / Mathf.Rad2Deg, b = euler.y / Mathf.Rad2Deg, c = euler.z / Mathf.Rad2Deg;
			if (axis == 2) return new Vector3(MathF.Cos(a) * MathF.Sin(b), -MathF.Sin(a), MathF.Cos(a) * MathF.Cos(b));
			Vector3 x = new Vector3(MathF.Cos(b), 0, -MathF.Sin(b));
			Vector3 y = new Vector3(MathF.Sin(a) * MathF.Sin(b), MathF.Cos(a), MathF.Sin(a) * MathF.Cos(b));
			return axis == 0 ? x * MathF.Cos(c) + y * MathF.Sin(c) : y * MathF.Cos(c) - x * MathF.Sin(c);
		}

		static float Wrap (float angle) {
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}
	}
}
