using UnityEngine;

public class FindeJuego1 : MonoBehaviour {
	
	private bool fin = true;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	} 
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "MainCamera") {
			Debug.Log("llego la camara!!");
			// Puntos, SeguirPersonaje and activarGameOver listen for finDelJuego1, and fin is
			// always true.
			NotificationCenter.DefaultCenter().PostNotification (this, "finDelJuego1", fin);
		}
		
	}
}
