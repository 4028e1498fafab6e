/*
 * Character selection screen: the buttons change select_num, and every frame Update copies it into
 * the static num_character, which both game scenes read in Start, and shows only the matching one
 * of four character objects.
 */
using UnityEngine;

public class selectCharacters : MonoBehaviour {
	public GameObject Putin,Trump,Gold_Trump,DartWader;
	public int select_num;
	public static int num_character;

	void Start () {
		Trump.SetActive (true);
		Putin.SetActive (false);
		Gold_Trump.SetActive (false);
		DartWader.SetActive (false);
		select_num = 1;
	}
	
	
	void Update () {
		num_character = select_num;
		switch (select_num) {
		case 1:
			Trump.SetActive (true);
			Putin.SetActive (false);
			Gold_Trump.SetActive (false);
			DartWader.SetActive (false);
			break;
		case 2:
			Trump.SetActive (false);
			Putin.SetActive (true);
			Gold_Trump.SetActive (false);
			DartWader.SetActive (false);
			break;
		case 3:
			Trump.SetActive (false);
			Putin.SetActive (false);
			Gold_Trump.SetActive (true);
			DartWader.SetActive (false);
			break;
		case 4:
			Trump.SetActive (false);
			Putin.SetActive (false);
			Gold_Trump.SetActive (false);
			DartWader.SetActive (true);
			break;



		}
	}
	/// <summary>
	/// The buttons step the choice around the cycle 1→2→3→4→1: button_char1 picks 2 and
	/// button_char4 wraps back to 1.
	/// </summary>
	public void button_char1(){
		select_num = 2;
	}
	public void button_char2(){
		select_num = 3;
	}
	public void button_char3(){
		select_num = 4;
	}
	public void button_char4(){
		select_num = 1;
	}

}
