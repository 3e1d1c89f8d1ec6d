// Stand-in for UnityEngine's value types and maths helpers that src/ uses (Vector2, Vector3,
// Quaternion, Rect, Color, Bounds, Mathf, Random), written from their callers.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		internal float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		// A critically damped spring towards target over about smoothTime seconds, no faster than
		// maxSpeed, never passing the target.
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime, float maxSpeed)
		{
			float deltaTime = Time.deltaTime;
			float omega = 2f / Math.Max(0.0001f, smoothTime);
			// Math.Exp is exact here, while Unity's SmoothDamp uses a cubic approximation of the
			// exponential, so results differ slightly from Unity's.
			float decay = (float)Math.Exp(-omega * deltaTime);
			Vector3 change = current - target;
			float maxChange = maxSpeed * Math.Max(0.0001f, smoothTime);
			if (change.magnitude > maxChange)
				change = change * (maxChange / change.magnitude);
			Vector3 goal = current - change;
			Vector3 temp = (currentVelocity + change * omega) * deltaTime;
			currentVelocity = (currentVelocity - temp * omega) * decay;
			Vector3 result = goal + (change + temp) * decay;
			Vector3 before = target - current;
			Vector3 after = result - target;
			if (before.x * after.x + before.y * after.y + before.z * after.z > 0)
			{
				currentVelocity = zero;
				return target;
			}
			return result;
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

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
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		// Degrees about z, then x, then y.
		internal static Quaternion Euler(Vector3 degrees)
		{
			return Axis(new Vector3(0, 1, 0), degrees.y) * Axis(new Vector3(1, 0, 0), degrees.x) * Axis(new Vector3(0, 0, 1), degrees.z);
		}

		static Quaternion Axis(Vector3 axis, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 max { get { return center + size * 0.5f; } }
	}

	public static class Mathf
	{
		public static float Log(float f, float p)
		{
			return (float)Math.Log(f, p);
		}
	}

	public static class Random
	{
		static int current;
		/// <summary>
		/// A seed gives System.Random's sequence, not the one Unity's own generator gives for that
		/// seed, so a seed chosen for a wanted draw holds only here.
		/// </summary>
		static System.Random generator = new System.Random();

		public static int seed
		{
			get { return current; }
			set
			{
				current = value;
				generator = new System.Random(value);
			}
		}

		// The upper bound is excluded.
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		/// <summary>
		/// NextDouble stays below 1, so max is never returned, while Unity's float Range can return
		/// max.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}
}
