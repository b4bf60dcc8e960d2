/*
 * When a collider tagged MainCamera enters, loads the ending scene once; the shared acabado flag
 * blocks repeats.
 */
using UnityEngine;

public class ActFinJuego : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		
		if (other.tag == "MainCamera" && estadoJuego.estadojuego.acabado == false) 
		{
			estadoJuego.estadojuego.acabado = true;
			Application.LoadLevel("ending");
		}
	}

}
