/*
 * Keeps the run's score shown in a TextMesh, starting from the saved inversionTotal. While
 * counting down it loses a point each second, and each item's value is taken off. At zero it posts
 * juegoRegreso and detener and switches to reversa, where items add points and the timer stops.
 * finDelJuego1 adds the last shown score to puntuacionTotal once.
 */
using UnityEngine;

public class Puntos : MonoBehaviour {

	public int puntos;
	public int puntosF;
	public TextMesh score;
	public float seg = 1.0f;
	private bool reversa;
	private bool calcular;
	private bool yapaso = true;

	void Start () 
	{
		puntos = estadoJuego.estadojuego.inversionTotal;
		NotificationCenter.DefaultCenter().AddObserver (this, "IncrementarPuntos");
		NotificationCenter.DefaultCenter().AddObserver (this, "finDelJuego1");
		NotificationCenter.DefaultCenter().AddObserver (this, "finDelJuego");
		NotificationCenter.DefaultCenter().AddObserver (this, "puntosInicial");
		NotificationCenter.DefaultCenter().AddObserver (this, "puntosPartida");
		score.text = puntos.ToString();

	}

	void puntosInicial(Notification notificacion)
	{
		puntos =  estadoJuego.estadojuego.inversionTotal;
	}

	void finDelJuego()
	{
		if (yapaso) {

			puntos = 0;
			yapaso = false;
		}
	}

	void finDelJuego1()
	{

		// calcular limits this to one run. The 200 floor is set after Guardar has already been
		// called.
		if (!calcular) {
			estadoJuego.estadojuego.puntuacionTotal += puntosF;
			estadoJuego.estadojuego.Guardar();
			Debug.Log ("puntos totales: " + estadoJuego.estadojuego.puntuacionTotal);
			NotificationCenter.DefaultCenter().PostNotification (this, "postFinal");
			calcular = true;
			if(estadoJuego.estadojuego.puntuacionTotal <= 0)
			{
				estadoJuego.estadojuego.puntuacionTotal = 200;

			}
		}
	}

	void IncrementarPuntos(Notification notificacion)
	{
		// Data must be a boxed int, as Item sends it. A 20-point item takes 100 to 80 before
		// reversa and 100 to 120 after it.
		int puntos = (int)notificacion.data;
		if (!reversa) {
			this.puntos -= puntos;
			actualizarScore();
		}else {
			this.puntos += puntos;
			actualizarScore();
		}
	}

	void actualizarScore()
	{
		puntosF = puntos;
		score.text = puntosF.ToString ();
	}

	
	// Update is called once per frame
	void Update () 
	{
		if (!reversa) {
			// Scaled frame time drains seg. Each time it reaches 0, one point is lost and seg
			// resets, so 30 points last about 30 s.
			seg -= 1 * Time.deltaTime;
			if (seg <= 0) {
				puntos -= 1;
				actualizarScore();
				seg = 1.0f;

			}
		}
		actualizarScore();

		//termina
		if (puntos <= 0) {
			// Posts again every frame that puntos stays at 0.
			puntos = 0;
			NotificationCenter.DefaultCenter().PostNotification (this, "juegoRegreso");
			NotificationCenter.DefaultCenter().PostNotification (this, "detener");

			reversa = true;
		}
	}
}
