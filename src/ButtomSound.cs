/*
 * Plays the navedenie clip on mouse hover and najatie on click, through the AudioSource on the
 * assigned Soun object.
 */
using UnityEngine;

public class ButtomSound : MonoBehaviour {
	public AudioClip navedenie,najatie;
	public GameObject Soun;
	void OnMouseEnter () {
		Soun.GetComponent<AudioSource> ().clip = navedenie;
		Soun.GetComponent<AudioSource> ().Play (1);
	}
	void OnMouseDown () {
		Soun.GetComponent<AudioSource> ().clip = najatie;
		Soun.GetComponent<AudioSource> ().Play (1);

	}



}
