using UnityEngine;

public class playInicioBoton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    void OnMouseDown()
    {
        // Starts the game with the intro cutscene scene.
        Application.LoadLevel("cinematicaInro");
        
    }
}
