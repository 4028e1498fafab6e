/*
 * An empty MonoBehaviour: Start and Update do nothing.
 */
using UnityEngine;

public class SoundsForGame : MonoBehaviour {


	void Start () {
	
	}
	
	void Update () {
	
	}
}
