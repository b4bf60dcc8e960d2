/*
 * Marks the end of a level when a MainCamera-tagged collider enters the trigger. The unlock value
 * chooses which progress flags to set on the shared estadoJuego object; these are only set here,
 * not saved. Half a second later it posts finDelJuego, with fin as data, and juegoRegreso to
 * observers, then shows fondo.
 */
using UnityEngine;
using System.Collections;

public class FindeJuego : MonoBehaviour {

	private bool fin = true;
	public float tiempo = 0.99f;
	public bool regresoSuave;
	public bool suave = true;
	public bool pause;
	public GameObject fondo;
	public int unlock;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	} 

	IEnumerator notiDelay()
	{
		yield return new WaitForSeconds(0.5f);
		NotificationCenter.DefaultCenter().PostNotification (this, "finDelJuego", fin);
		NotificationCenter.DefaultCenter().PostNotification (this, "juegoRegreso");
		fondo.SetActive(true);
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// There is no guard here, so each entry sets the flags again and starts another delayed
		// coroutine.
		if (other.tag == "MainCamera") {
			regresoSuave = true;
			/*para que desbloquee el mundo*/
			if (unlock == 1)
			{
				estadoJuego.estadojuego.mundo2 = true;
				/*to unlock catalogo*/
				estadoJuego.estadojuego.catalogo = true;
			}
			if(unlock == 2)
			{
				estadoJuego.estadojuego.mundo3 = true;
			}
			StartCoroutine(notiDelay());
		}
		
	}
}
