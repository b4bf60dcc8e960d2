using UnityEngine;

public class mundo2Active : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Unlocks the second era once the main camera reaches this trigger; the flag is read by
    /// startPanel on its next Start.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag=="MainCamera"){
            estadoJuego.estadojuego.mundo2= true;
        }

    }
}
