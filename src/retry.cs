/*
 * Restarts GameScene on click: clears the shared pause flag, hides the menu, restores normal time
 * and charges the investment against the total score.
 */
using UnityEngine;

public class retry : MonoBehaviour {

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
        Application.LoadLevel("GameScene");
        estadoJuego.estadojuego.pausa = false;
        menu.SetActive(false);
        Time.timeScale = 1;


        estadoJuego.estadojuego.puntuacionTotal -= estadoJuego.estadojuego.inversionTotal;
        // Clamps at zero; for example, total 100 with investment 150 gives -50, which is stored as
        // 0.
        if (estadoJuego.estadojuego.puntuacionTotal <= 0)
        {
            estadoJuego.estadojuego.puntuacionTotal = 0;
        }
        
    }
    


}
