using UnityEngine;
using System.Collections;

/// <summary>
/// Computer rival: it walks toward the first ticket clone it finds and keeps that target until it
/// touches a ticket.
/// </summary>
public class HClintonSettings : MonoBehaviour {

	public int speed; //70
	GameObject billet; //объект с которым сравнивается движение
	bool billet_active;
	Animator anim;
	bool step;
	public GameObject birds;	//активировать, когда рядом со "Зловушками"
	public AudioClip udar;
	public GameObject Soun;
	void Start () {
		speed = 70;
		birds.SetActive (false); //птички скрыты, пока персонаж не оглушён

		anim = GetComponent <Animator>();// для того чтобы работал аниматор
		step = false; // для того чтобы аниматор знал, что персонаж стоит

		
	}

	void Update () {
		anim.SetBool ("step",step);// передаём аниматору, идёт ли персонаж
		if (billet == null) {//если билет не найден , персонажу не нужно ходить(анимация)
			step = false;
			// Find matches the clone name and returns any one match, so which ticket it picks is
			// not set.
			billet = GameObject.Find ("Билет(Clone)");//персонаж ищет билет
		}
		if (billet != null) {//если билет найден
			if (billet.transform.position.x < transform.position.x - speed * Time.deltaTime) {	//билет левее персонажа, нужно идти влево
				step = true;	//анимация ходьбы
				transform.position = new Vector3 (transform.position.x - speed * Time.deltaTime, transform.position.y, transform.position.z);// движение влево

			}
			// Within one step of the ticket the rival stops instead of stepping back and forth across it.
			if (Mathf.Abs (billet.transform.position.x - transform.position.x) <= speed * Time.deltaTime) {// если билет прямо над персонажем
				step = false;//персонажу не нужно ходить(анимация)
			}
			if (billet.transform.position.x > transform.position.x + speed * Time.deltaTime) {// если билет правее персонажа
				step = true;//анимация ходьбы
				transform.position = new Vector3 (transform.position.x + speed * Time.deltaTime, transform.position.y, transform.position.z);// движение вправо
			}
		}
	}
	void OnTriggerEnter2D (Collider2D col) {
		// Any ticket contact clears the target, even one that was not the chosen ticket.
		if (col.tag == "Billet") {
			billet = null;
		}
		if (col.tag == "S_Bilet") {
			StartCoroutine(s_bil());
		}
		if (col.tag == "Sofit") {
			Soun.GetComponent<AudioSource> ().clip = udar;
			Soun.GetComponent<AudioSource> ().Play (1);
			StartCoroutine(sofit_down());
		}
		if(col.tag == "Billet"){
			GameplayEditor.count_billets_Clinton +=1;
		}

	}
	IEnumerator s_bil(){
		speed = 110;
		yield return new WaitForSeconds(5f);
		speed = 70;
	}
	IEnumerator sofit_down(){
		speed = 0;
		birds.SetActive (true);
		yield return new WaitForSeconds(3f);
		speed = 70;
		birds.SetActive (false);
	}
}
