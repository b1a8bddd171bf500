// Stand-in for the Unity engine's value types (namespace UnityEngine), with only the members that the
// game's scripts call. Rotations are not modelled: every Quaternion leaves a vector as it is.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x, -a.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards) { return identity; }
		public static Vector3 operator *(Quaternion rotation, Vector3 point) { return point; }
	}

	public struct Color
	{
		/// <summary>
		/// Black here is a struct with no channels at all, unlike Unity's, which is (0, 0, 0, 1).
		/// </summary>
		public static Color black { get { return new Color(); } }
	}

	public static class Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static float Abs(float f) { return Math.Abs(f); }
		/// <summary>As Unity's: below min gives min, above max gives max, even where min is above max.</summary>
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		/// <summary>
		/// Values come from System.Random.NextDouble, so 1 never occurs and Range never returns
		/// max, while Unity's value and float Range include both ends.
		/// </summary>
		public static float value { get { return (float)random.NextDouble(); } }
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}
