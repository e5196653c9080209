// Stand-in for the game engine (UnityEngine 4.x): the built-in components the game uses. Physics
// is not simulated: a force changes the velocity, drag slows it, positions do not move by
// themselves. Sounds are silent and only keep their playing time.
using System;

namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1, drag, angularDrag = 0.05f;

		/// <summary>A force applied for one physics step of 0.02 s.</summary>
		public void AddForce (Vector3 force) { velocity = velocity + force * (Time.deltaTime / mass); }

		/// <summary>Drag for one step; below the sleep energy the body rests.</summary>
		internal void Step () {
			velocity = velocity * Math.Max(0, 1 - drag * Time.deltaTime);
			if (velocity.sqrMagnitude * 0.5f < 0.005f) velocity = Vector3.zero;
		}
	}

	public class Collider : Component { }

	/// <summary>The host finds the object under the mouse by this radius.</summary>
	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}

	public class Collision {
		public Transform transform;
	}

	/// <summary>A perspective camera of 60 degrees, drawing into rect (viewport, 0..1).</summary>
	public class Camera : Component {
		const float tanHalf = 0.57735027f;
		public bool enabled = true;
		public Rect rect = new Rect(0, 0, 1, 1);

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (GameObject go in Engine.objects) {
					Camera c = go.camera;
					if (go.tag == "MainCamera" && (object)c != null && c.enabled) return c;
				}
				return null;
			}
		}

		/// <summary>The ray from the camera through a pixel (origin bottom-left).</summary>
		public Ray ScreenPointToRay (Vector3 position) {
			float w = rect.width * Screen.width, h = rect.height * Screen.height;
			float nx = (position.x - rect.x * Screen.width) / w * 2 - 1, ny = (position.y - rect.y * Screen.height) / h * 2 - 1;
			return new Ray(transform.position, transform.forward + transform.right * (nx * tanHalf * w / h) + transform.up * (ny * tanHalf));
		}

		/// <summary>The pixel (origin bottom-left) a point is seen at; z is its depth.</summary>
		public Vector3 WorldToScreenPoint (Vector3 position) {
			float w = rect.width * Screen.width, h = rect.height * Screen.height;
			Vector3 d = transform.Unrotate(position - transform.position);
			return new Vector3(rect.x * Screen.width + (d.x / d.z / (tanHalf * w / h) + 1) * w / 2, rect.y * Screen.height + (d.y / d.z / tanHalf + 1) * h / 2, d.z);
		}
	}

	public class Material : Object {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		Material[] list = new Material[0];

		/// <summary>The renderer's own materials, in a new array.</summary>
		public Material[] materials { get => (Material[])list.Clone(); set => list = (Material[])value.Clone(); }
	}

	public class AudioClip : Object {
		public float length { get; private set; }

		/// <summary>A silent clip of lengthSamples / frequency seconds.</summary>
		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool stream) {
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	/// <summary>Play with a clip keeps isPlaying true for the clip's length of game time.</summary>
	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		public bool loop, playOnAwake = true;
		float started = -1;

		public bool isPlaying => started >= 0 && (object)clip != null && (loop || Time.time < started + clip.length);

		public void Play () {
			if ((object)clip != null) started = Time.time;
		}
	}
}
