// Stand-in for the Unity engine: objects, components and behaviours, with the messages the engine sends them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator == (Object a, Object b) => ReferenceEquals (a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object other) => base.Equals (other);
		public override int GetHashCode () => base.GetHashCode ();

		/// <summary>Copies a prefab into the running scene: name plus "(Clone)", tag and each component with its field values.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var prefab = (GameObject)original;
			var copy = new GameObject (prefab.name + "(Clone)", prefab.components.Skip (1).Select (c => (Component)c.MemberwiseClone ()).ToArray ()) { tag = prefab.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object obj) => Engine.doomed.Add ((GameObject)obj);
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		/// <summary>Set by the host: a prefab never updates, collides or is found.</summary>
		public bool prefab;
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new ();
		public Transform transform => (Transform)components[0];

		/// <summary>Joins the running scene with a transform and these components, their fields set as a scene would.</summary>
		public GameObject (string name, params Component[] parts) {
			this.name = name;
			foreach (var part in parts.Prepend (new Transform ())) {
				part.gameObject = this;
				components.Add (part);
			}
			Engine.objects.Add (this);
		}
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public void SendMessage (string methodName, object value = null) {
			foreach (var behaviour in components.OfType<MonoBehaviour> ())
				behaviour.Call (methodName, value);
		}
		public static GameObject Find (string name) => Engine.Live.FirstOrDefault (o => o.name == name);
		public static GameObject FindGameObjectWithTag (string tag) => Engine.Live.FirstOrDefault (o => o.tag == tag);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>Moves along the local axes, turned by the rotation about z.</summary>
		public void Translate (Vector3 move) {
			float cos = System.MathF.Cos (rotation.angle), sin = System.MathF.Sin (rotation.angle);
			position = new Vector3 (position.x + move.x * cos - move.y * sin, position.y + move.x * sin + move.y * cos, position.z + move.z);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>Runs the routine to its first yield at once; the engine resumes it each time its wait is over.</summary>
		public void StartCoroutine (IEnumerator routine) {
			var running = new Engine.Routine { owner = this, body = routine };
			if (running.Step ())
				Engine.routines.Add (running);
		}
		internal void Call (string methodName, object value) {
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}
}
