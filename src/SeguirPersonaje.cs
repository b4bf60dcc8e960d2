using UnityEngine;

public class SeguirPersonaje : MonoBehaviour {

	public Transform personaje;
	private bool fin;
	public float separaReg = -4f;
	public float separacion = 3.0f;

	private bool reversa;

	
	void Start () 
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "finDelJuego1");
		NotificationCenter.DefaultCenter().AddObserver(this, "juegoRegreso");
	}

	void juegoRegreso()
	{
		reversa = true;
	}
	

	void finDelJuego1()
	{
		fin = true;
		reversa = false;

	}
	//el movimiento de la pared para que empieze a regresar cuando el juego termina

	
	// Update is called once per frame
	void Update () 
	{
		// Until finDelJuego1 the wall follows the character, offset by separacion along x.
		if (!fin) {
			transform.position = new Vector3(personaje.position.x + separacion, transform.position.y, transform.position.z);
		}

		// After juegoRegreso the gap shrinks by 5 units per second until it passes separaReg, e.g.
		// from 3 to -4 in about 1.4 seconds.
		if (reversa && separacion >=  separaReg) {
			separacion -= 5 * Time.deltaTime;
			
		}
	}

}
