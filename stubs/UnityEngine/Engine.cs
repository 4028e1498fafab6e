// Stand-in for the Unity engine: the engine's part of a frame, and the static services the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>The running scene and its frames; the host registers the scenes and runs the frames.</summary>
	public static class Engine {
		public const float step = 0.02f;
		public static Dictionary<string, Action> scenes = new ();
		public static string scene;
		public static bool quit;
		internal static readonly List<GameObject> objects = new ();
		internal static readonly HashSet<GameObject> doomed = new ();
		internal static readonly List<Routine> routines = new ();
		static HashSet<(Collider2D, Collider2D)> contacts = new ();
		static double time;

		public static IEnumerable<GameObject> Live => objects.Where (o => o.activeSelf && !o.prefab && !o.destroyed);

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			double resumeAt;
			public bool Step () {
				if (!body.MoveNext ())
					return false;
				resumeAt = time + ((body.Current as WaitForSeconds)?.seconds ?? 0);
				return true;
			}
			public bool Due => time + 1e-6 >= resumeAt;
		}

		internal static void Load (string name) {
			if (!scenes.TryGetValue (name, out var build)) {
				Console.WriteLine ($"no scene named {name} is built");
				return;
			}
			objects.ForEach (o => o.destroyed = true);
			objects.Clear ();
			routines.Clear ();
			contacts.Clear ();
			doomed.Clear ();
			scene = name;
			build ();
		}

		static List<MonoBehaviour> Behaviours () => Live.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		static bool Running (MonoBehaviour b) => b.gameObject.activeSelf && !b.gameObject.destroyed;

		public static void Frame () {
			time += Time.deltaTime;
			foreach (var b in Behaviours ())
				if (Running (b) && !b.started) {
					b.started = true;
					b.Call ("Start", null);
				}
			foreach (var body in Live.Select (o => o.GetComponent<Rigidbody2D> ()).Where (r => r != null).ToList ())
				body.Move ();
			Touch ();
			foreach (var b in Behaviours ())
				if (Running (b) && b.started)
					b.Call ("Update", null);
			foreach (var r in routines.ToList ())
				if (r.owner.gameObject.destroyed || r.Due && !r.Step ())
					routines.Remove (r);
			foreach (var o in doomed) {
				o.destroyed = true;
				objects.Remove (o);
			}
			doomed.Clear ();
			Input.before = new (Input.held);
		}

		/// <summary>Sends OnTriggerEnter2D both ways once for each pair of boxes that begin to overlap.</summary>
		static void Touch () {
			var colliders = Live.Select (o => o.GetComponent<Collider2D> ()).Where (c => c != null).ToList ();
			var now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					Vector3 p = a.transform.position, q = b.transform.position;
					// Here any two overlapping boxes get the message, unlike Unity, which sends
					// OnTriggerEnter2D only when a trigger collider and a Rigidbody2D are
					// involved.
					if (Math.Abs (p.x - q.x) * 2 >= a.size.x + b.size.x || Math.Abs (p.y - q.y) * 2 >= a.size.y + b.size.y)
						continue;
					now.Add ((a, b));
					if (contacts.Contains ((a, b)) || contacts.Contains ((b, a)))
						continue;
					a.gameObject.SendMessage ("OnTriggerEnter2D", b);
					b.gameObject.SendMessage ("OnTriggerEnter2D", a);
				}
			contacts = now;
		}
	}

	public static class Application {
		public static void LoadLevel (string name) => Engine.Load (name);
		public static void Quit () => Engine.quit = true;
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// In this stub every frame lasts a fixed 0.02 s scaled by timeScale, unlike Unity, where
		/// deltaTime is the measured time of the last frame.
		/// </summary>
		public static float deltaTime => Engine.step * timeScale;
	}

	public enum KeyCode { A, D, LeftArrow, RightArrow }

	public static class Input {
		/// <summary>Set by the host: the keys held from now on.</summary>
		public static HashSet<KeyCode> held = new ();
		internal static HashSet<KeyCode> before = new ();
		public static bool GetKey (KeyCode key) => held.Contains (key);
		public static bool GetKeyDown (KeyCode key) => held.Contains (key) && !before.Contains (key);
	}

	public static class Random {
		static readonly System.Random random = new ();
		/// <summary>The upper bound is excluded.</summary>
		public static int Range (int min, int max) => random.Next (min, max);
		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}
}
