using UnityEngine;

public class Catalogo : MonoBehaviour {

	public GameObject paginaCat1;
	public GameObject paginaCat2;
	public GameObject catalogo;
	public bool prendido;
	public bool pausa;
	public bool pantallaPlay;

	// Use this for initialization
	void Start () {

		// Outside the play screen the catalogue opens by itself until it is marked seen, and
		// timeScale 0 freezes the scene while it shows.
		if(!pantallaPlay)
		{
			Debug.Log("estado juego start ="+estadoJuego.estadojuego.catalogo);
			if(estadoJuego.estadojuego.catalogo == true)
			{
				catalogo.SetActive(false);
				Time.timeScale = 1;
			}
			else
			{
				catalogo.SetActive(true);
				Time.timeScale = 0;
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		//se guarda donde se dio click
		RaycastHit hit;
		// Physics.Raycast only hits 3D colliders, and each branch matches the hit collider by its
		// name.
		if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit)&& Input.GetMouseButtonDown (0)) {
			//si el click fue en la pag 1 prendese la pag 2 y se apaga la 1, lo mismo para el resto
			if (hit.collider.name == "next1")
			{
				paginaCat1.SetActive(false);
				paginaCat2.SetActive(true);
			}
			if (hit.collider.name == "next2") 
			{
				paginaCat2.SetActive(false);
				paginaCat1.SetActive(true);
			}
			if (hit.collider.name == "tachaCat") 
			{
				// Every way of closing the catalogue must set timeScale back to 1, or the scene
				// stays frozen.
				catalogo.SetActive(false);
				Time.timeScale = 1;
			}
			if (hit.collider.name == "botonCat") 
			{
				catalogo.SetActive(true);
				Time.timeScale = 0;
			}
			if (hit.collider.name == "fondo") 
			{
				catalogo.SetActive(false);
				Time.timeScale = 1;
			}
		} 
	}
}
