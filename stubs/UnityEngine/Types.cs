// Stand-in for the Unity engine: its values, input, time, saved settings and layers.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator * (Vector2 v, float f) { return new Vector2 (v.x * f, v.y * f); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public override string ToString () { return $"({x:0.##}, {y:0.##})"; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return ((Vector2)this).ToString (); }
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public static class Mathf {
		/// <summary>
		/// Math.Clamp throws when min exceeds max, unlike Unity's Mathf.Clamp.
		/// </summary>
		public static float Clamp (float value, float min, float max) { return Math.Clamp (value, min, max); }
		public static float Abs (float value) { return Math.Abs (value); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Input {
		public static readonly HashSet<string> held = new HashSet<string> ();
		internal static readonly HashSet<string> last = new HashSet<string> ();
		public static bool GetKey (string name) { return held.Contains (name); }
		public static bool GetKeyUp (string name) { return last.Contains (name) && !held.Contains (name); }
	}

	public static class Time {
		/// <summary>
		/// Writable here, unlike Unity, where time and deltaTime are read-only.
		/// </summary>
		public static float time, deltaTime, timeScale = 1;
	}

	// kept in memory for the run
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();
		public static int GetInt (string key) { return values.GetValueOrDefault (key); }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class LayerMask {
		public static string[] names = { "Default" };
		public static int NameToLayer (string name) { return Array.IndexOf (names, name); }
	}
}
