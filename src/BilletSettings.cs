/*
 * Moves the object upward each frame at speed units per second and destroys it on a DestroyBil or
 * President trigger, playing the kill clip for the latter.
 */
using UnityEngine;

public class BilletSettings : MonoBehaviour {
	public int speed;
	public AudioClip kill;
	GameObject Soun;
	void Start () {
		Soun = GameObject.FindGameObjectWithTag ("sound");
	}
	void Update () {
		transform.position = new Vector3 (transform.position.x, transform.position.y + speed * Time.deltaTime ,transform.position.z);
	}
	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "DestroyBil") {
			Destroy (gameObject);
		}

		if(col.tag == "President"){
			Soun.GetComponent<AudioSource> ().clip = kill;
			Soun.GetComponent<AudioSource> ().Play (1);
			Destroy (gameObject);
		}



	}



}
