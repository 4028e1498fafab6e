/*
 * Button handlers that load the two mini-game scenes, the options scene or the menu by name, or
 * quit the application.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public void B_Start(){
		Application.LoadLevel("Mini game 1");
	}
	public void B_Start2(){
		Application.LoadLevel ("Mini game 2");
	}
	public void B_Titre(){
		Application.LoadLevel ("options");
	}
	public void B_Exit(){
		Application.Quit ();
	}

	public void B_Back(){
		Application.LoadLevel ("Menu");
	}



}
