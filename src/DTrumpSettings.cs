using UnityEngine;
using System.Collections;

/// <summary>
/// Player racer for the first mini-game: arrow keys move it, and trigger tags change speed or add
/// to the player's ticket count.
/// </summary>
public class DTrumpSettings : MonoBehaviour {
	public int speed; //70
	Animator anim;
	bool step;
	public GameObject birds;	//активировать, когда рядом со "Зловушками"
	public AudioClip udar;
	public GameObject Soun;
	void Start () {
		birds.SetActive (false);
		anim = GetComponent <Animator>(); // получаем аниматор персонажа
		step = false;

	}

	void Update () {
		anim.SetBool ("step",step); // булевы переменные для того чтобы в аниматаре понимать что ходьба откл. или вкл

		if (Input.GetKey (KeyCode.RightArrow)) {//нажатие клавиш 
			step = true; 		// персонажу нужно ходить
			transform.position = new Vector3 (transform.position.x + speed * Time.deltaTime, transform.position.y, transform.position.z);//параметры ходьбы
		} //персонаж идёт вправо

		if (Input.GetKey (KeyCode.LeftArrow)) {//нажатие клавиш
			step = true;		// персонажу нужно ходить
			transform.position = new Vector3 (transform.position.x - speed * Time.deltaTime, transform.position.y, transform.position.z);//параметры ходьбы
		}//персонаж идёт влево

		// Holding both arrows still counts as walking, and the two moves cancel out.
		if (!Input.GetKey (KeyCode.LeftArrow) && !Input.GetKey (KeyCode.RightArrow)) {//персонажу не нужно ходить
			step = false; 
		}//аниматор знает, что персонаж не ходит

		// Keeps x within [-72, 72] after movement; the z coordinate is reset to zero by the
		// Vector2.
		if (transform.position.x < -72) {//защита чтобы персонаж никуда не уходил 
			transform.position = new Vector2 (-72, transform.position.y);
		}
		if (transform.position.x > 72) {//защита чтобы персонаж никуда не уходил 
			transform.position = new Vector2 (72, transform.position.y);
		}
}
	void OnTriggerEnter2D (Collider2D col) {
		if (col.tag == "S_Bilet") {
			StartCoroutine(s_bil());
		}
		if (col.tag == "Sofit") {
			Soun.GetComponent<AudioSource> ().clip = udar;
			Soun.GetComponent<AudioSource> ().Play (1);
			StartCoroutine(sofit_down());
		}
		if(col.tag == "Billet"){
			GameplayEditor.count_billets_Trump +=1;
		}
	}
	/// <summary>
	/// Boost lasts 5 seconds; overlapping pickups each restore 70 when they end, so an earlier one
	/// can cut a later boost short.
	/// </summary>
	IEnumerator s_bil(){
		speed = 110;
		yield return new WaitForSeconds(5f);
		speed = 70;
	}
	/// <summary>
	/// Stun of 3 seconds; it restores speed 70 on exit even if a boost was running.
	/// </summary>
	IEnumerator sofit_down(){
		speed = 0;
		birds.SetActive (true);
		yield return new WaitForSeconds(3f);
		speed = 70;
		birds.SetActive (false);
	}

}
