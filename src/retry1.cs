/*
 * Retries the mundo2 scene on click: unpauses, hides the menu, resets the time scale and deducts
 * the invested points from the total.
 */
using UnityEngine;

public class retry1 : MonoBehaviour {

    public GameObject menu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        Debug.Log("click!!!");
        Application.LoadLevel("mundo2");
        estadoJuego.estadojuego.pausa = false;
        menu.SetActive(false);
        Time.timeScale = 1;

        estadoJuego.estadojuego.puntuacionTotal -= estadoJuego.estadojuego.inversionTotal;
        // The score floors at zero; for example, 80 minus an investment of 100 gives -20, which
        // becomes 0.
        if (estadoJuego.estadojuego.puntuacionTotal <= 0)
        {
            estadoJuego.estadojuego.puntuacionTotal = 0;
        }

    }
    

}
