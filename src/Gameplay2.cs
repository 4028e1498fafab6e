/*
 * Runs the second mini game: a coroutine drops a ticket (green_bil or blue_bil) or one of six
 * traps m1–m6 each second from a left or right point at the top, and Update shows the score and
 * lives, opening the death canvas at zero lives. The static hp and good_tray are shared: Billets2
 * changes good_tray and dermo lowers hp.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Gameplay2 : MonoBehaviour {
	public GameObject hp1,hp2,hp3,hp4;//хп
	public static int hp;
	public static int good_tray;
	public Text tray_score;
	public Text endT;
	public GameObject deadCanvas;
	public GameObject green_bil,blue_bil;
	public GameObject m1,m2,m3,m4,m5,m6;
	public GameObject Putin,Trump,Gold_Trump,DartWader;
	public Image icon_televisor;
	public Sprite tele1,tele2,tele3,tele4;
	public AudioClip vikidivanie;
	public GameObject Soun;
	void Start () {
		// Static fields survive scene loads, so both are reset here; otherwise B_Restart would
		// begin with the previous round's lives and score.
		hp = 4;
		good_tray = 0;

		StartCoroutine (Gameplay());
		deadCanvas.SetActive(false);
		// num_character comes from the selection screen; 1–4 show one character and its icon,
		// other values leave the scene as set up.
		switch (selectCharacters.num_character) {
		case 1:
			Trump.SetActive (true);
			Putin.SetActive (false);
			Gold_Trump.SetActive (false);
			DartWader.SetActive (false);
			icon_televisor.sprite = tele1;
			break;
		case 2:
			Trump.SetActive (false);
			Putin.SetActive (true);
			Gold_Trump.SetActive (false);
			DartWader.SetActive (false);
			icon_televisor.sprite = tele2;
			break;
		case 3:
			Trump.SetActive (false);
			Putin.SetActive (false);
			Gold_Trump.SetActive (true);
			DartWader.SetActive (false);
			icon_televisor.sprite = tele3;
			break;
		case 4:
			Trump.SetActive (false);
			Putin.SetActive (false);
			Gold_Trump.SetActive (false);
			DartWader.SetActive (true);
			icon_televisor.sprite = tele4;
			break;
		
		}
		
	}

	/// <summary>
	/// Each run waits one second, spawns exactly one object, then starts a fresh copy of itself.
	/// </summary>
	IEnumerator Gameplay(){
		yield return new WaitForSeconds(1f);
		// The integer Random.Range excludes its maximum, so Range(1, 3) gives 1 or 2 with even
		// odds, here left or right.
		int rand = Random.Range (1, 3); // выбирать выпадение от левой или правой стороны	

		if (rand == 1) { // если выпадет левая сторона пускать туда все
			int num_spawn = Random.Range (1, 3);//билет или ловушка
			if (num_spawn == 1) { //спавн билетов
				int color_bil = Random.Range (1, 3); // синий или зелёный билет
				if (color_bil == 1) {
					Instantiate(green_bil , new Vector2 (-13.32784f, 40.20388f), transform.rotation);
				}
				if (color_bil == 2) {
					Instantiate(blue_bil , new Vector2 (-13.32784f, 40.20388f), transform.rotation);
				}
			}
			if (num_spawn == 2) { // спавн ловушечек
				// Range(1, 7) gives 1–6, one per trap, so each trap has a 1 in 12 chance per tick
				// (half × one sixth).
				int rand_loft = Random.Range (1, 7);
				if (rand_loft == 1) {
					Instantiate(m1 , new Vector2 (-13.32784f, 40.20388f), transform.rotation);
				}
				if (rand_loft == 2) {
					Instantiate(m2 , new Vector2 (-13.32784f, 40.20388f), transform.rotation);
				}
				if (rand_loft == 3) {
					Instantiate(m3 , new Vector2 (-13.32784f, 40.20388f), transform.rotation);
				}
				if (rand_loft == 4) {
					Instantiate(m4 , new Vector2 (-13.32784f, 40.20388f), transform.rotation);
				}
				if (rand_loft == 5) {
					Instantiate(m5 , new Vector2 (-13.32784f, 40.20388f), transform.rotation);
				}
				if (rand_loft == 6) {
					Instantiate(m6 , new Vector2 (-13.32784f, 40.20388f), transform.rotation);
				}
			}
		}
		if (rand == 2) { // если выпадет правая сторона пускать туда все
			int num_spawn = Random.Range (1, 3);//билет или ловушка	
			if (num_spawn == 1) { // спавн билетов
				int color_bil = Random.Range (1, 3);// синий или зелёный билет
				if (color_bil == 1) {
					Instantiate(green_bil , new Vector2 (13f+0.2f, 40.20388f), transform.rotation);
				}
				if (color_bil == 2) {
					Instantiate(blue_bil , new Vector2 (13f+0.2f, 40.20388f), transform.rotation);
				}
			}
			if (num_spawn == 2) {// спавн ловушечек
				int rand_loft = Random.Range (1, 7);
				if (rand_loft == 1) {
					Instantiate(m1 , new Vector2 (13f+0.2f, 40.20388f), transform.rotation);
				}
				if (rand_loft == 2) {
					Instantiate(m2 , new Vector2 (13f+0.2f, 40.20388f), transform.rotation);
				}
				if (rand_loft == 3) {
					Instantiate(m3 , new Vector2 (13f+0.2f, 40.20388f), transform.rotation);
				}
				if (rand_loft == 4) {
					Instantiate(m4 , new Vector2 (13f+0.2f, 40.20388f), transform.rotation);
				}
				if (rand_loft == 5) {
					Instantiate(m5 , new Vector2 (13f+0.2f, 40.20388f), transform.rotation);
				}
				if (rand_loft == 6) {
					Instantiate(m6 , new Vector2 (13f+0.2f, 40.20388f), transform.rotation);
				}
			}
			Soun.GetComponent<AudioSource> ().clip = vikidivanie;
			Soun.GetComponent<AudioSource> ().Play (1);
		}

		// Checked after spawning, so the tick in which hp reaches 0 still spawns once; after that
		// no new run starts.
		if (hp != 0) {
			StartCoroutine (Gameplay());
		}
			

	}
	void Update () {
		tray_score.text = "" + good_tray;

		// Lives value n shows the first n of hp1–hp4, e.g. hp 2 keeps hp1 and hp2; values outside
		// 0–4 change nothing.
		switch (hp) {
		case 4:
			hp1.SetActive (true);
			hp2.SetActive (true);
			hp3.SetActive (true);
			hp4.SetActive (true);
			break;
		case 3:
			hp1.SetActive (true);
			hp2.SetActive (true);
			hp3.SetActive (true);
			hp4.SetActive (false);
			break;
		case 2:
			hp1.SetActive (true);
			hp2.SetActive (true);
			hp3.SetActive (false);
			hp4.SetActive (false);
			break;
		case 1:
			hp1.SetActive (true);
			hp2.SetActive (false);
			hp3.SetActive (false);
			hp4.SetActive (false);
			break;
		case 0:
				hp1.SetActive (false);
				hp2.SetActive (false);
				hp3.SetActive (false);
				hp4.SetActive (false);
				// At zero lives the final score is copied into endT and the canvas shown, repeated
				// each frame while hp stays 0.
				endT.text = "" + good_tray;
				deadCanvas.SetActive (true);
			break;
		}
	}
	/// <summary>
	/// Reloading the scene reruns Start, which resets hp and good_tray.
	/// </summary>
	public void B_Restart(){
		Application.LoadLevel ("Mini game 2");
	}
	public void B_Back(){
		Application.LoadLevel ("Menu");
	}
}
