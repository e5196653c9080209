// Stand-in for the game engine (UnityEngine 4.x): the maths types as the game's scripts use them.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => MathF.Sqrt(sqrMagnitude);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		/// <summary>Degrees between the two directions.</summary>
		public static float Angle (Vector3 from, Vector3 to) {
			return MathF.Acos(Math.Clamp(Dot(from.normalized, to.normalized), -1f, 1f)) * Mathf.Rad2Deg;
		}

		/// <summary>Turns current towards target by at most maxRadiansDelta, and its length
		/// towards target's by at most maxMagnitudeDelta.</summary>
		public static Vector3 RotateTowards (Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta) {
			float length = current.magnitude + Math.Clamp(target.magnitude - current.magnitude, -maxMagnitudeDelta, maxMagnitudeDelta);
			Vector3 a = current.normalized, b = target.normalized;
			float angle = Angle(a, b) / Mathf.Rad2Deg;
			if (angle > maxRadiansDelta) b = a * MathF.Cos(maxRadiansDelta) + (b - a * Dot(a, b)).normalized * MathF.Sin(maxRadiansDelta);
			return b * length;
		}

		/// <summary>
		/// Two decimals here; Unity 4.x's Vector3.ToString prints one, as in (0.0, 1.0, 0.0).
		/// </summary>
		public override string ToString () { return $"({x:0.00}, {y:0.00}, {z:0.00})"; }
	}

	/// <summary>A rotation, kept as its Euler angles in degrees.</summary>
	public struct Quaternion {
		internal Vector3 euler;

		public static Quaternion Euler (float x, float y, float z) { return new Quaternion { euler = new Vector3(x, y, z) }; }
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
		public const float Rad2Deg = 180f / MathF.PI;

		public static float Abs (float f) { return Math.Abs(f); }
		public static int RoundToInt (float f) { return (int)Math.Round(f); }
		public static float Atan2 (float y, float x) { return MathF.Atan2(y, x); }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		internal bool Contains (float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

		public Vector3 GetPoint (float distance) { return origin + direction * distance; }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red => new Color(1, 0, 0, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
		public static Color white => new Color(1, 1, 1, 1);

		public static implicit operator Color (Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Color32 {
		public byte r, g, b, a;
	}

	public static class Random {
		/// <summary>
		/// Range hands min and max to System.Random.Next, which throws when min exceeds max, where
		/// Unity returns a number instead.
		/// </summary>
		static readonly System.Random random = new System.Random();

		/// <summary>An integer from min to max - 1.</summary>
		public static int Range (int min, int max) { return random.Next(min, max); }
	}
}
