using UnityEngine;

public class Generador : MonoBehaviour {

	public GameObject[] obj;
	
	//Determina el tiempo que se demorara en aparecer cada objeto
	public float timeMin = 1.0f;
	public float timeMax = 2.0f;
	
	//determina la posicion del generador 
	public float PosMin = 3.0f;
	public float PosMax = -3.0f;

	private bool findejuego;

	// Use this for initialization
	void Start () 
	{
		NotificationCenter.DefaultCenter().AddObserver (this, "gameStart");
		NotificationCenter.DefaultCenter().AddObserver (this, "detener");
	}

	/// <summary>
	/// Starts the spawn loop on gameStart unless detener has already arrived.
	/// </summary>
	void gameStart(Notification notification)
	{
		if (!findejuego) {
			Generar ();
		}
	}	

	void detener(Notification detener)
	{
		findejuego = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each frame the spawner moves to a random height between PosMax and PosMin, so spawns
		// land at varied heights.
		transform.position = new Vector2 (transform.position.x, Random.Range (PosMin, PosMax));
	}

	void Generar()
	{
		Instantiate (obj [Random.Range (0, obj.Length)], transform.position, Quaternion.identity);
		
		// Generar reschedules itself after a random delay from timeMin to timeMax. After detener,
		// one pending spawn still happens and then the chain ends.
		if (!findejuego) {
			Invoke ("Generar", Random.Range (timeMin, timeMax)); 
		}
	}

}
