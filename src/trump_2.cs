using UnityEngine;

/// <summary>
/// Player for the second mini-game: touching a ticket arms one kick, and A or D then launches a
/// matching ticket to the left or right.
/// </summary>
public class trump_2 : MonoBehaviour {
	bool active;//если коснулся билета, подсказка с его цветом видна, пока билет не пнут
	public int speed;
	Animator anim;
	bool step;
	bool dir; //dir = true - право; dir = false - лево
	/// <summary>
	/// 0 means nothing to kick, 1 means a blue ticket and 2 means a green one; a new touch
	/// overwrites any earlier value.
	/// </summary>
	int kick_bil;//какой билетик нужно пнуть и нужно ли вообще его пинать
	public GameObject sin_bil;
	public GameObject zel_bil;
	public GameObject pokaz_bil1,pokaz_bil2;
	void Start () {
		
		anim = GetComponent <Animator>(); // получаем аниматор персонажа
		step = false;
		kick_bil = 0; //ожидание нажатия кнопки для пинания билетика 
		active = false;//для маленькой активации
	}
	void Update () {
		
		if (!active) {//если подсказка не активна, скрыть её
			pokaz_bil1.SetActive (false);//скрыть подсказку
			pokaz_bil2.SetActive (false);//скрыть подсказку
		}
		
		anim.SetBool ("step",step); // булевы переменные для того чтобы в аниматаре понимать что ходьба откл. или вкл
		
		if (Input.GetKey (KeyCode.RightArrow)) {//нажатие клавиш 
			step = true; 		// персонажу нужно ходить
			dir = true;
			transform.position = new Vector3 (transform.position.x + speed * Time.deltaTime, transform.position.y, transform.position.z);//параметры ходьбы
		} //персонаж идёт вправо
		if (Input.GetKey (KeyCode.LeftArrow)) {//нажатие клавиш
			step = true;		// персонажу нужно ходить
			dir = false;
			transform.position = new Vector3 (transform.position.x - speed * Time.deltaTime, transform.position.y, transform.position.z);//параметры ходьбы
		}//персонаж идёт влево
		if (!Input.GetKey (KeyCode.LeftArrow) && !Input.GetKey (KeyCode.RightArrow)) {//персонажу не нужно ходить
			step = false; 
		}//аниматор знает, что персонаж не ходит
		
		
		
		if (kick_bil == 1) {//если нажато одно с 2 - пнуть билетик
			if (Input.GetKeyDown (KeyCode.A)) {//пнуть влево
				GameObject bil = Instantiate (sin_bil , new Vector2 (transform.position.x,1.3f), Quaternion.Euler(0,0,50)) as GameObject;//спавн билетика + параметры спавна
				// The force is applied once on spawn, so the arc depends on the prefab's mass and
				// gravity.
				bil.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-4000, 3000));//параметры высоты и силы пинка
				kick_bil = 0;//сброс причасности к числу 1 или числу 2
				active = false;//скрыть подсказку
			}
			if (Input.GetKeyDown (KeyCode.D)) {//пнуть вправо
				GameObject bil = Instantiate (sin_bil , new Vector2 (transform.position.x,1.3f), Quaternion.Euler(0,0,-50)) as GameObject;//спавн билетика + параметры спавна
				bil.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (4000,3000));//параметры высоты и силы пинка
				kick_bil = 0;//сброс причасности к числу 1 или числу 2
				active = false;//скрыть подсказку
			}
		}
		
		// If A and D are both pressed in the same frame, only A is used because kick_bil is reset
		// first.
		if (kick_bil == 2) {//если нажато одно с 2 - пнуть билетик
			if (Input.GetKeyDown (KeyCode.A)) {//пнуть влево
				GameObject bil = Instantiate (zel_bil , new Vector2 (transform.position.x,1.3f), Quaternion.Euler(0,0,50)) as GameObject;//спавн билетика + параметры спавна
				bil.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-4000, 3000));//параметры высоты и силы пинка
				kick_bil = 0;//сброс причасности к числу 1 или числу 2
				active = false;//скрыть подсказку
			}
			if (Input.GetKeyDown (KeyCode.D)) {//пнуть вправо
				GameObject bil = Instantiate (zel_bil , new Vector2 (transform.position.x,1.3f), Quaternion.Euler(0,0,-50)) as GameObject;//спавн билетика + параметры спавна
				bil.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (4000,3000));//параметры высоты и силы пинка
				kick_bil = 0;//сброс причасности к числу 1 или числу 2
				active = false;//скрыть подсказку
			}
		}
		if (transform.position.x < -72) {//защита чтобы персонаж никуда не уходил 
			transform.position = new Vector2 (-72, transform.position.y);
		}
		if (transform.position.x > 72) {//защита чтобы персонаж никуда не уходил 
			transform.position = new Vector2 (72, transform.position.y);
		}
	}
	void OnTriggerEnter2D (Collider2D col) {
		// Touching a blue ticket shows the second hint; the hint stays until a kick clears active.
		if (col.tag == "sin") {
			pokaz_bil1.SetActive (false);
			pokaz_bil2.SetActive (true);
			kick_bil = 1;//хранитель билетиков(pic1 or pic2)
			active = true;//подсказка остаётся видимой
		}
		if (col.tag == "zel") {
			pokaz_bil1.SetActive (true);
			pokaz_bil2.SetActive (false);
			kick_bil = 2;//хранитель билетиков(pic1 or pic2)
			active = true;//подсказка остаётся видимой
		}
	}
}
