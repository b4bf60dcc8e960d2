/*
 * Swaps the background music once: the finDelJuego notification only sets a flag, and the next
 * Update assigns the other clip and plays it.
 */
using UnityEngine;

public class musica : MonoBehaviour {

    public bool cambio;
    public AudioClip otro;
    public bool paso = true;

	// Use this for initialization
	void Start () {
        NotificationCenter.DefaultCenter().AddObserver(this, "finDelJuego");
	}
	
	// Update is called once per frame
	void Update () {
        if (cambio)
        {
            audio.clip = otro;
            audio.Play();
            cambio = false;
        }
	}
    private void finDelJuego()
    {
        // paso lets only the first notification trigger the swap; later ones are ignored.
        if (paso) {
            cambio = true;
            paso = false;
        }
    }
}
