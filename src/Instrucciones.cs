/*
 * Runs a four-page instruction overlay. Clicks are detected with a 3D physics raycast, so each
 * button needs a 3D collider with the matching name. The pag1 to pag3 buttons each hide their own
 * page and show the next one. The pag4 button and the fondoInst background both close the overlay
 * and save the shared instruc flag, so later scenes skip it. The botonInst button reopens the
 * overlay at page 1.
 */
using UnityEngine;

public class Instrucciones : MonoBehaviour {

	public GameObject paginaIns1;
	public GameObject paginaIns2;
	public GameObject paginaIns3;
	public GameObject paginaIns4;
	public GameObject instruc;
	public GameObject fondo;
	public bool prendido;
	public bool pausa;
	
	// Use this for initialization
	void Start () {

		// Only hides the overlay; otherwise it keeps whatever state it had in the scene.
		if(estadoJuego.estadojuego.instruc == true)
		{
			instruc.SetActive(false);
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		RaycastHit hit;
		if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit)&& Input.GetMouseButtonDown (0)) {
			// The checks are separate ifs, but a raycast hits one collider, so one branch runs per
			// click.
			if (hit.collider.name == "pag1")
			{
				paginaIns1.SetActive(false);
				paginaIns2.SetActive(true);
			}
			if (hit.collider.name == "pag2") 
			{
				paginaIns2.SetActive(false);
				paginaIns3.SetActive(true);
			}
			if (hit.collider.name == "pag3") 
			{
				paginaIns3.SetActive(false);
				paginaIns4.SetActive(true);
			}	
			if (hit.collider.name == "pag4") 
			{
				paginaIns4.SetActive(false);
				instruc.SetActive(false);
				estadoJuego.estadojuego.instruc = true;
				estadoJuego.estadojuego.Guardar();
			}	
			if (hit.collider.name == "botonInst") 
			{
				instruc.SetActive(true);
				paginaIns1.SetActive(true);
				paginaIns2.SetActive(false);
				paginaIns3.SetActive(false);
				paginaIns4.SetActive(false);
			}	
			if (hit.collider.name == "fondoInst") 
			{
				instruc.SetActive(false);
				estadoJuego.estadojuego.instruc = true;
				estadoJuego.estadojuego.Guardar();
			}
		} 
	}
}
