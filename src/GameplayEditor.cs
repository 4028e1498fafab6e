/*
 * Runs the first mini game: coroutines drop a ticket every half second and one of six hazards
 * every three seconds between x1 and x2, while Update counts down about 150 seconds and shows both
 * static ticket counters, which the player and rival scripts raise. At zero the dead menu opens
 * with a win or lose image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameplayEditor : MonoBehaviour {
	public GameObject DeadMenu;
	public Text t_winner;
	public Text count_b_text1,count_b_text2;//main text
	public static float timer;
	public static int count_billets_Trump,count_billets_Clinton;//для подсчета билетов!
	public Image timer_slider;//Slider timer
	float _time;//для регулировки таймера
	public GameObject billet;//Спавнит билеты
	public GameObject s_billet;
	public GameObject safit,stend,slitok,goliy,moneyMeshok;//Спавнит ловушки
	public float x1,x2,y;
	public GameObject Putin,Trump,Gold_Trump,DartWader;

	public Image icon_televisor;
	public Sprite tele1,tele2,tele3,tele4;
	int num_char;
	public Image winlose;
	public Sprite win,lose;
	void Start () {
		num_char = selectCharacters.num_character;
		switch (num_char) {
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
	
		DeadMenu.SetActive (false);
			count_billets_Trump=0;
		StartCoroutine (spawn_billets());
		StartCoroutine (spawn_lovuchki());
		_time = 1f;
		count_billets_Clinton=0;
		count_billets_Trump=0;

		// Time.timeScale is global and survives scene loads, so it is reset to 1 here; the timer
		// and spawn waits both depend on it.
		Time.timeScale = 1;
	}

	void Update () {
		count_b_text1.text = ""+count_billets_Trump;
		count_b_text2.text = ""+count_billets_Clinton;
		// _time starts at 1 and loses deltaTime/150 per frame, so it empties after 150 scaled
		// seconds; e.g. after 75 s it is 0.5 and the image is half filled.
		_time -= Time.deltaTime /150;
		timer_slider.fillAmount = _time;
		if (_time <= 0) {
			_time = 0;
			DeadMenu.SetActive (true);
			// A tie counts as a loss: the win sprite needs count_billets_Trump strictly above
			// count_billets_Clinton.
			if (count_billets_Clinton >= count_billets_Trump) {
				winlose.sprite = lose;
			}if(count_billets_Clinton < count_billets_Trump){
				winlose.sprite = win;
			}
		}
	}
	/// <summary>
	/// Float Random.Range(x1, x2) picks any x between the bounds; each run spawns one ticket at
	/// height y, then restarts itself.
	/// </summary>
	IEnumerator spawn_billets () {// спавн билетов
		yield return new WaitForSeconds (0.5f);
			Instantiate (billet, new Vector2(Random.Range(x1,x2), y) , transform.rotation);

		StartCoroutine (spawn_billets());
	}
	IEnumerator spawn_lovuchki () { // спавн ловушечек
		yield return new WaitForSeconds (3f);
		int num_lov = Random.Range (1,7);
		switch (num_lov) {
		case 1:
			Instantiate (safit, new Vector2 (Random.Range(x1,x2),80) , transform.rotation);
			break;
		case 2:
			Instantiate (goliy, new Vector2 (Random.Range(x1,x2),80) , transform .rotation);
			break;
		case 3:
			Instantiate (slitok, new Vector2 (Random.Range(x1,x2),80) , transform.rotation);
			break;
		case 4:
			Instantiate (stend, new Vector2 (Random.Range(x1,x2),80) , transform.rotation);
			break;
		case 5:
			Instantiate (moneyMeshok, new Vector2 (Random.Range(x1,x2),80) , transform.rotation);
			break;
		case 6:
			// Case 6 spawns s_billet at ticket height y rather than 80 like the hazards.
			Instantiate (s_billet, new Vector2(Random.Range(x1,x2), y) , transform.rotation);
			break;

		}
		StartCoroutine (spawn_lovuchki());
	}
	public void B_Restart(){
		Application.LoadLevel("Mini game 1");
	}
	public void B_Back(){
		Application.LoadLevel ("Menu");
	}
}
