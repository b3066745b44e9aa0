// Stand-in for the Unity engine (not rebuilt): vectors, rotations, rectangles, Mathf and Random.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public float sqrMagnitude { get { return Dot(this, this); } }

		public static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public void Normalize()
		{
			// A zero vector becomes NaN here, whereas Unity's Normalize sets a vector that is too
			// short to zero.
			this = this / MathF.Sqrt(sqrMagnitude);
		}

		internal static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		// Turns the direction by at most maxRadiansDelta and its length by at most maxMagnitudeDelta.
		public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
		{
			float from = MathF.Sqrt(current.sqrMagnitude), to = MathF.Sqrt(target.sqrMagnitude);
			float length = from + Math.Clamp(to - from, -maxMagnitudeDelta, maxMagnitudeDelta);
			Vector3 a = current / from, b = target / to;
			float angle = MathF.Acos(Math.Clamp(Dot(a, b), -1f, 1f));
			if (angle <= maxRadiansDelta)
				return b * length;
			Vector3 side = b - a * Dot(a, b);
			if (side.sqrMagnitude < 1e-12f)
				side = Cross(a, MathF.Abs(a.y) < 0.9f ? new Vector3(0, 1, 0) : new Vector3(1, 0, 0));
			side.Normalize();
			return (a * MathF.Cos(maxRadiansDelta) + side * MathF.Sin(maxRadiansDelta)) * length;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = 2f * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}

		internal static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		static Quaternion Axis(float degrees, float x, float y, float z)
		{
			float half = degrees * Mathf.Deg2Rad / 2f, s = MathF.Sin(half);
			return new Quaternion(x * s, y * s, z * s, MathF.Cos(half));
		}

		// Unity's order: about Z, then X, then Y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
		}

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 right = this * new Vector3(1, 0, 0), up = this * new Vector3(0, 1, 0), forward = this * new Vector3(0, 0, 1);
				float x = MathF.Asin(Math.Clamp(-forward.y, -1f, 1f)), y, z = 0;
				if (MathF.Abs(forward.y) < 0.9999f)
				{
					y = MathF.Atan2(forward.x, forward.z);
					z = MathF.Atan2(right.y, up.y);
				}
				else
					y = MathF.Atan2(-right.z, right.x);
				return new Vector3(Degrees(x), Degrees(y), Degrees(z));
			}
		}

		static float Degrees(float radians)
		{
			float d = radians * Mathf.Rad2Deg % 360f;
			return d < 0 ? d + 360f : d + 0f;
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			float length = MathF.Sqrt(forward.sqrMagnitude);
			// A zero forward gives NaN angles here, whereas Unity logs that the viewing vector is
			// zero and returns identity.
			return Euler(MathF.Asin(-forward.y / length) * Mathf.Rad2Deg, MathF.Atan2(forward.x, forward.z) * Mathf.Rad2Deg, 0);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F0}, {1:F0}, {2:F0}, {3:F0})", x, y, width, height);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f;
		public const float Rad2Deg = 180f / MathF.PI;

		public static float Abs(float f)
		{
			return MathF.Abs(f);
		}

		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360f + 360f) % 360f;
			if (delta > 180f)
				delta -= 360f;
			return a + delta * Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do
					v = new Vector3((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1);
				while (v.sqrMagnitude > 1f);
				return v;
			}
		}
	}
}
