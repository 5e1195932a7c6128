// Stand-in for Unity's UnityEngine value types: vectors, rotations, colours, rectangles, bounds,
// planes, Mathf and Random, with the operators and conversions the game's scripts use.
using System;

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

		public static Vector2 up => new Vector2(0f, 1f);

		public float magnitude => (float)Math.Sqrt(this.x * this.x + this.y * this.y);

		public Vector2 normalized => this.magnitude > 1E-05f ? this / this.magnitude : new Vector2(0f, 0f);

		public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);

		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

		public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		public override string ToString() => $"({this.x:0.00}, {this.y:0.00})";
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

		public static Vector3 one => new Vector3(1f, 1f, 1f);

		public static Vector3 right => new Vector3(1f, 0f, 0f);

		public static Vector3 left => new Vector3(-1f, 0f, 0f);

		public static Vector3 up => new Vector3(0f, 1f, 0f);

		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => $"({this.x:0.00}, {this.y:0.00}, {this.z:0.00})";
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

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		/// <summary>Rotates about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler(Vector3 euler)
		{
			Quaternion Axis(float ax, float ay, float az, float degrees)
			{
				float s = (float)Math.Sin(degrees * Math.PI / 360.0);
				return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(degrees * Math.PI / 360.0));
			}
			return Axis(0f, 1f, 0f, euler.y) * Axis(1f, 0f, 0f, euler.x) * Axis(0f, 0f, 1f, euler.z);
		}

		public static Quaternion Euler(float x, float y, float z) => Euler(new Vector3(x, y, z));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0f) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1f, 0f, 0f);

		public static Color green => new Color(0f, 1f, 0f);

		public static Color white => new Color(1f, 1f, 1f);

		public override string ToString() => $"RGBA({this.r}, {this.g}, {this.b}, {this.a})";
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
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 extents => this.size * 0.5f;
	}

	public struct Plane
	{
		public Vector3 normal;

		public float distance;

		/// <summary>
		/// Keeps the normal as given, unlike Unity, which normalizes it, so distances from
		/// GetDistanceToPoint here grow with the normal's length.
		/// </summary>
		public Plane(Vector3 inNormal, Vector3 inPoint)
		{
			this.normal = inNormal;
			this.distance = -Vector3.Dot(inNormal, inPoint);
		}

		public float GetDistanceToPoint(Vector3 point) => Vector3.Dot(this.normal, point) + this.distance;
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);

		public static float Sign(float f) => f >= 0f ? 1f : -1f;

		public static int FloorToInt(float f) => (int)Math.Floor(f);

		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>
		/// The result is never max, unlike Unity's float Range, where both ends are inclusive, and
		/// the numbers do not follow Unity's random sequence.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}
}
