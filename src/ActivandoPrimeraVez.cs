using UnityEngine;

public class ActivandoPrimeraVez : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		// Marks the catalogue as seen and saves it, so Catalogo skips its popup next start.
		estadoJuego.estadojuego.catalogo = true;
		estadoJuego.estadojuego.Guardar();
	}
}
