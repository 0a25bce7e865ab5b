// Stand-in for the Unity engine's math types (UnityEngine.Vector3, Quaternion, Color), with Unity's
// conventions: +Z forward, Y up, angles in degrees, and an Euler rotation turning about Z, then X,
// then Y.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public float magnitude { get { return (float)Math.Sqrt (sqrMagnitude); } }

		public Vector3 normalized { get { return magnitude > 1e-5f ? this / magnitude : zero; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		/// <summary>
		/// Equal when closer than 1e-5, as the engine compares.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }

		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals (object other) { return other is Vector3 && this == (Vector3)other; }

		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () << 2 ^ z.GetHashCode () >> 2; }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		/// <summary>
		/// Moves current at most maxDistanceDelta towards target, never past it.
		/// </summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			return distance <= maxDistanceDelta || distance == 0 ? target : current + toTarget / distance * maxDistanceDelta;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		/// <summary>
		/// Turns the vector by the rotation.
		/// </summary>
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion turned = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (turned.x, turned.y, turned.z);
		}

		static Quaternion AngleAxis (float degrees, float x, float y, float z)
		{
			double half = degrees * Math.PI / 360;
			float sin = (float)Math.Sin (half);
			return new Quaternion (x * sin, y * sin, z * sin, (float)Math.Cos (half));
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return AngleAxis (euler.y, 0, 1, 0) * AngleAxis (euler.x, 1, 0, 0) * AngleAxis (euler.z, 0, 0, 1);
		}

		/// <summary>
		/// The rotation whose forward is the given direction, with Y up; none for a zero direction.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward)
		{
			Vector3 f = forward.normalized;
			if (f == Vector3.zero)
				return identity;
			const double degrees = 180 / Math.PI;
			return Euler (new Vector3 ((float)(-Math.Asin (f.y) * degrees), (float)(Math.Atan2 (f.x, f.z) * degrees), 0));
		}

		/// <summary>
		/// Turns from a towards b by the share t, clamped to 0..1, along the shorter arc.
		/// </summary>
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp (t, 0f, 1f);
			float cos = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			float sign = cos < 0 ? -1 : 1;
			double angle = Math.Acos (Math.Min (1, cos * sign));
			double sin = Math.Sin (angle);
			float wa = sin < 1e-6 ? 1 - t : (float)(Math.Sin ((1 - t) * angle) / sin);
			float wb = sign * (sin < 1e-6 ? t : (float)(Math.Sin (t * angle) / sin));
			return new Quaternion (wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color (0, 1, 0, 1); } }
	}
}
