/*
 * Plays the ending. It sets acabado, then shows escenas[0] to escenas[3] at 0, 10, 13 and 18 s,
 * and loads Play at 28 s.
 */
using UnityEngine;
using System.Collections;

public class ending : MonoBehaviour {

	public GameObject[] escenas;
	public AudioClip bad;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(notiDelay());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator notiDelay()
	{
		estadoJuego.estadojuego.acabado = true;
		escenas[0].SetActive (true);
		yield return new WaitForSeconds (10f);
		// Stops the attached AudioSource's current sound before playing the bad clip once, so the
		// two do not overlap.
		audio.Stop ();
		audio.PlayOneShot(bad);
		escenas[1].SetActive (true);
		yield return new WaitForSeconds (3f);
		escenas[2].SetActive (true);
		yield return new WaitForSeconds (5f);
		escenas[3].SetActive (true);
		yield return new WaitForSeconds (10f);
		Application.LoadLevel ("Play");
	}
}
