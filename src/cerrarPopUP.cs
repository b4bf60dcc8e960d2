using UnityEngine;

public class cerrarPopUP : MonoBehaviour {


	public GameObject menu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		// Both branches close the menu and resume time. Only the pausa flag differs, and it flips
		// on each click.
		if (!estadoJuego.estadojuego.pausa) {
			menu.SetActive (false);
			Time.timeScale = 1;
			estadoJuego.estadojuego.pausa = true;
		} else {
			menu.SetActive (false);
			Time.timeScale = 1;
			estadoJuego.estadojuego.pausa = false;
		}
	}
}
