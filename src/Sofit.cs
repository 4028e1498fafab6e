/*
 * Drops the object at speed units per second until a Dead-tagged trigger destroys it.
 */
using UnityEngine;

public class Sofit : MonoBehaviour {
	public int speed;
	void Update () {
		transform.Translate (Vector2.down * speed * Time.deltaTime);
	}
	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "Dead") {
			Destroy (gameObject);
		}
	}
}
