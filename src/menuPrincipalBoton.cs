using UnityEngine;

public class menuPrincipalBoton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    void OnMouseDown()
    {
  	 Debug.Log("clickMenu");
        // Resets timeScale in case the menu is reached from a paused game, otherwise the next
        // scene would stay frozen.
        Time.timeScale = 1;
        Application.LoadLevel("echarDinero");
        estadoJuego.estadojuego.pausa = false;
        // A player with no savings left gets 200 back so the game can still be played.
        if (estadoJuego.estadojuego.puntuacionTotal <= 0)
        {
            estadoJuego.estadojuego.puntuacionTotal = 200;
        }
        Time.timeScale = 1;
        
    }
}
