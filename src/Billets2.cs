/*
 * Scores a kicked ticket by where it lands: a zel_or_sin flag matching the box tag adds one to
 * Gameplay2.good_tray, a mismatch subtracts one, and either way it is destroyed.
 */
using UnityEngine;

public class Billets2 : MonoBehaviour {
	public bool zel_or_sin;//zel = true; sin = false

	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "dedly") {
			Destroy (gameObject);
		}

		if (col.tag == "korob zel") {
			if (zel_or_sin == true) {
				Gameplay2.good_tray += 1;
			}
			if (zel_or_sin == false) {
				Gameplay2.good_tray -= 1;
			}
			Destroy (gameObject);
		}
		if (col.tag == "korob sin") {
			if (zel_or_sin == true) {
				Gameplay2.good_tray -= 1;
			}
			if (zel_or_sin == false) {
				Gameplay2.good_tray += 1;
			}
			Destroy (gameObject);
		}
	}



}
