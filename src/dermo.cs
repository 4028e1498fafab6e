using UnityEngine;

/// <summary>
/// Trap script: touching the player costs one life unless this object is tagged "zel" or "sin".
/// </summary>
public class dermo: MonoBehaviour {
	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "President") {// если билеты не помеченны как правильные => - хп; уничтожить билеты
			if (tag != "zel" && tag != "sin") {
				Gameplay2.hp -= 1;
			}
				Destroy (gameObject);
			

		}
		if (col.tag == "dedly") {
			Destroy (gameObject);
		}

	}


	
}
