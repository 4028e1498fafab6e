// Stand-in for the Unity engine: vectors, rotation, sound, physics and UI parts; art and sound are blank named placeholders.
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
		public static Vector2 down => new (0, -1);
		public static Vector2 operator * (Vector2 v, float d) => new (v.x * d, v.y * d);
		public static Vector2 operator + (Vector2 a, Vector2 b) => new (a.x + b.x, a.y + b.y);
		public static implicit operator Vector3 (Vector2 v) => new (v.x, v.y, 0);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	/// <summary>A turn about the z axis alone, kept in radians, as a 2D game needs.</summary>
	public struct Quaternion {
		internal float angle;
		/// <summary>The angles are in degrees.</summary>
		public static Quaternion Euler (float x, float y, float z) => new () { angle = z * System.MathF.PI / 180 };
	}

	public static class Mathf {
		public static float Abs (float f) => System.MathF.Abs (f);
	}

	public class AudioClip : Object {
		public AudioClip (string name) => this.name = name;
	}

	public class Sprite : Object {
		public Sprite (string name) => this.name = name;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		/// <summary>The clip that Play made the one playing.</summary>
		public AudioClip playing;
		public void Play (ulong delay) => playing = clip;
	}

	/// <summary>Holds its parameters; it plays no animation.</summary>
	public class Animator : Component {
		readonly Dictionary<string, bool> bools = new ();
		public void SetBool (string name, bool value) => bools[name] = value;
		public bool GetBool (string name) => bools.GetValueOrDefault (name);
	}

	/// <summary>A box of this size around the object's position.</summary>
	public class Collider2D : Component {
		public Vector2 size;
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1, gravityScale = 1;
		/// <summary>Changes the velocity by force / mass over one physics step.</summary>
		public void AddForce (Vector2 force) => velocity += force * (Engine.step / mass);
		internal void Move () {
			velocity += Vector2.down * (9.81f * gravityScale * Time.deltaTime);
			transform.position = new Vector3 (transform.position.x + velocity.x * Time.deltaTime, transform.position.y + velocity.y * Time.deltaTime, transform.position.z);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Sprite sprite;
		public float fillAmount = 1;
	}

	/// <summary>The host calls onClick when the button is clicked.</summary>
	public class Button : Component {
		public System.Action onClick;
	}
}
