// Stand-in for the Unity engine: bodies, colliders, camera, animation, sound, UI, scenes and pointer events.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1, gravityScale = 1;
		public void AddForce (Vector2 force) { velocity.x += force.x / mass * Time.deltaTime; velocity.y += force.y / mass * Time.deltaTime; }
		public override string ToString () { return "velocity " + velocity; }
	}

	// a box of size around its object
	public class Collider2D : Component {
		public bool isTrigger;
		/// <summary>
		/// Unity's Collider2D has no size; only BoxCollider2D does.
		/// </summary>
		public Vector2 size = new Vector2 (1, 1);
		internal bool Overlaps (Collider2D other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Mathf.Abs (a.x - b.x) * 2 < size.x + other.size.x && Mathf.Abs (a.y - b.y) * 2 < size.y + other.size.y;
		}
		internal bool Crosses (Vector2 start, Vector2 end) {
			float enter = 0, leave = 1;
			float[] from = { start.x - transform.position.x, start.y - transform.position.y }, along = { end.x - start.x, end.y - start.y }, half = { size.x / 2, size.y / 2 };
			for (int i = 0; i < 2; i++) {
				if (along[i] == 0) {
					if (Mathf.Abs (from[i]) > half[i]) return false;
					continue;
				}
				float t1 = (-half[i] - from[i]) / along[i], t2 = (half[i] - from[i]) / along[i];
				enter = Math.Max (enter, Math.Min (t1, t2));
				leave = Math.Min (leave, Math.Max (t1, t2));
			}
			return enter <= leave;
		}
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public static implicit operator bool (RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D {
		/// <summary>
		/// Returns the first crossing collider in object order, not Unity's nearest hit along the
		/// line.
		/// </summary>
		public static RaycastHit2D Linecast (Vector2 start, Vector2 end, int layerMask) {
			return new RaycastHit2D { collider = Engine.objects.Where (g => g.active && (layerMask & 1 << g.layer) != 0)
				.SelectMany (g => g.components.OfType<Collider2D> ()).FirstOrDefault (c => c.Crosses (start, end)) };
		}
	}

	// an orthographic view of size around its object
	public class Camera : Component {
		/// <summary>
		/// Full width and height of the view; Unity's Camera has no such field, and its
		/// orthographicSize is half the height.
		/// </summary>
		public Vector2 size = new Vector2 (16, 10);
	}

	public class Animator : Component {
		readonly Dictionary<string, bool> flags = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { flags[name] = value; }
		public bool GetBool (string name) { return flags.GetValueOrDefault (name); }
		public override string ToString () { return string.Join (" ", flags.Select (f => f.Key + " " + f.Value)); }
	}

	// silent: only a length
	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		float end;
		public bool isPlaying { get { return Time.time < end; } }
		public void Play () { end = Time.time + clip.length; }
		public override string ToString () { return isPlaying ? "music playing" : "music stopped"; }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
		public override string ToString () { return "\"" + text + "\""; }
	}

	public class Button : Component {
		public bool interactable = true;
		/// <summary>
		/// A plain delegate in place of Unity's UnityEvent, so assigning replaces any listener.
		/// </summary>
		public Action onClick;
		public override string ToString () { return interactable ? "button" : "button locked"; }
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
		public int buildIndex;
	}

	public static class SceneManager {
		public static string[] scenes;
		public static event Action<Scene> sceneLoaded;
		static Scene active;
		internal static Scene? next;
		public static Scene GetActiveScene () { return active; }
		public static void LoadScene (int buildIndex) { next = new Scene { name = scenes[buildIndex], buildIndex = buildIndex }; }
		public static void LoadScene (string name) { LoadScene (Array.IndexOf (scenes, name)); }
		internal static void Open () {
			if (next == null) return;
			active = next.Value;
			next = null;
			sceneLoaded?.Invoke (active);
		}
	}
}

namespace UnityEngine.EventSystems {
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown (PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp (PointerEventData eventData); }
}
