using UnityEngine;

public class mundo3Active : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Unlocks the third era once the main camera reaches this trigger.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "MainCamera") {
            estadoJuego.estadojuego.mundo3 = true;
        }

    }
}
