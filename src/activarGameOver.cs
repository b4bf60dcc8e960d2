/*
 * Turns the game-over camera object on when finDelJuego1 is posted.
 */
using UnityEngine;

public class activarGameOver : MonoBehaviour {


	public GameObject camaraGameOver;
	// Use this for initialization

	void Start () {
		NotificationCenter.DefaultCenter().AddObserver (this, "finDelJuego1");
	}

	void finDelJuego1()
	{
		camaraGameOver.SetActive (true);
	}
	void Update () {
	}
}
