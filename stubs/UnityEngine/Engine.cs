// Stand-in for the Unity engine: its objects, and the frame that calls the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		public static bool operator == (Object a, Object b) {
			return ReferenceEquals (a is null || a.destroyed ? null : a, b is null || b.destroyed ? null : b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }
		/// <summary>
		/// Gives an empty string, so only components that override it show in the printed scene;
		/// Unity returns the name and type.
		/// </summary>
		public override string ToString () { return ""; }
		public static void Destroy (Object o) { Engine.doomed.Add (o); }
		/// <summary>
		/// Unlike Unity, the copy is always active even when the original is not, the rotation is
		/// ignored, and cloned scripts keep the original's awake and started flags.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name) { tag = original.tag, layer = original.layer };
			copy.components = original.components.Select (c => (Component)c.MemberwiseClone ()).ToList ();
			copy.components.ForEach (c => c.gameObject = copy);
			copy.transform = copy.GetComponent<Transform> ();
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal bool active = true, visible;
		internal List<Component> components = new List<Component> ();
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}
		public bool activeSelf { get { return active; } }
		public void SetActive (bool value) { active = value; }
		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault (g => g.active && g.name == name); }
		public override string ToString () { return name + " " + string.Join (" ", components.Select (c => c.ToString ()).Where (s => s != "")); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public override string ToString () { return position + (localScale.x == 1 ? "" : " scale.x " + localScale.x); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Component {
		internal bool awake, started;
		/// <summary>
		/// Each yielded value must be a WaitForSeconds, unlike Unity, which also accepts null to
		/// wait one frame.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				Engine.timers.Add ((this, Time.time + ((WaitForSeconds)routine.Current).seconds, () => StartCoroutine (routine)));
		}
		public void Invoke (string methodName, float time) {
			Engine.timers.Add ((this, Time.time + time, () => Engine.Call (this, methodName)));
		}
	}

	// The frame loop: the one call the host makes to run the game.
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> doomed = new List<Object> ();
		internal static readonly List<(MonoBehaviour owner, float due, Action run)> timers = new List<(MonoBehaviour, float, Action)> ();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();

		internal static void Call (MonoBehaviour script, string message, params object[] args) {
			var method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && script != null && script.gameObject.active)
				method.Invoke (script, method.GetParameters ().Length == 0 ? null : args);
		}
		static void Send (GameObject g, string message, params object[] args) {
			foreach (var script in g.components.OfType<MonoBehaviour> ().ToList ())
				Call (script, message, args);
		}
		static List<GameObject> Live () { return objects.Where (g => g.active).ToList (); }
		static IEnumerable<MonoBehaviour> Scripts () { return Live ().SelectMany (g => g.components.OfType<MonoBehaviour> ()); }
		static IEnumerable<Collider2D> Colliders () { return Live ().SelectMany (g => g.components.OfType<Collider2D> ()); }
		static bool Blocked (GameObject g, List<Collider2D> solid) {
			return solid.Any (a => a.gameObject == g && solid.Any (b => b.gameObject != g && a.Overlaps (b)));
		}

		public static void Frame () {
			// A fixed sixtieth of a second scaled by timeScale, not Unity's measured frame time.
			float dt = Time.deltaTime = Time.timeScale / 60f;
			Time.time += dt;
			var fresh = Scripts ().Where (m => !m.started).ToList ();
			fresh.ForEach (m => m.started = true);
			fresh.ForEach (m => Call (m, "Start"));
			Live ().ForEach (g => Send (g, "Update"));
			Input.last.Clear ();
			Input.last.UnionWith (Input.held);
			foreach (var timer in timers.Where (t => t.due <= Time.time).ToList ()) {
				timers.Remove (timer);
				if (timer.owner.gameObject.active)
					timer.run ();
			}

			// physics: gravity, velocity, solid colliders stop a body, triggers report the overlaps that begin
			var solid = Colliders ().Where (c => !c.isTrigger).ToList ();
			// Runs once per frame after Update, not on Unity's fixed physics step.
			foreach (var body in Live ().Select (g => g.GetComponent<Rigidbody2D> ()).Where (b => b != null)) {
				var p = body.transform;
				body.velocity.y -= 9.81f * body.gravityScale * dt;
				p.position.x += body.velocity.x * dt;
				if (Blocked (body.gameObject, solid)) { p.position.x -= body.velocity.x * dt; body.velocity.x = 0; }
				p.position.y += body.velocity.y * dt;
				if (Blocked (body.gameObject, solid)) { p.position.y -= body.velocity.y * dt; body.velocity.y = 0; }
			}
			var all = Colliders ().ToList ();
			var now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider2D a = all[i], b = all[j];
					if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.Overlaps (b)
						&& (a.GetComponent<Rigidbody2D> () ?? b.GetComponent<Rigidbody2D> ()) != null)
						now.Add ((a, b));
				}
			// Only OnTriggerEnter2D is sent; Unity also sends the Stay and Exit messages.
			foreach (var (a, b) in now.Except (touching).ToList ()) {
				Send (a.gameObject, "OnTriggerEnter2D", b);
				Send (b.gameObject, "OnTriggerEnter2D", a);
			}
			touching = now;

			var camera = Live ().Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null);
			if (camera != null)
				foreach (var g in Live ()) {
					Vector3 p = g.transform.position, view = camera.transform.position;
					bool inView = Mathf.Abs (p.x - view.x) * 2 <= camera.size.x && Mathf.Abs (p.y - view.y) * 2 <= camera.size.y;
					if (g.visible && !inView)
						Send (g, "OnBecameInvisible");
					g.visible = inView;
				}

			if (SceneManager.next != null)
				doomed.AddRange (objects);
			foreach (var o in doomed) {
				o.destroyed = true;
				if (o is GameObject g) {
					g.components.ForEach (c => c.destroyed = true);
					objects.Remove (g);
				}
			}
			doomed.Clear ();
			timers.RemoveAll (t => t.owner == null);
			SceneManager.Open ();
			// Awake comes at the end of the frame that opens a script's scene or makes its object, Start before its first Update
			foreach (var m in Scripts ().Where (m => !m.awake).ToList ()) {
				// Unity instead calls Awake as soon as the object is made or its scene loads.
				m.awake = true;
				Call (m, "Awake");
			}
		}
	}
}
