/*
 * Plays a sound each time IncrementarPuntos is posted: the hit clip normally, or the money clip
 * once juegoRegreso has been posted, which stays in effect from then on.
 */
using UnityEngine;

public class sonidoChoque : MonoBehaviour
{

    public AudioClip money;
    public AudioClip hit;
    public bool regreso;
    public bool golpe;
	// Use this for initialization
	void Start () {
        NotificationCenter.DefaultCenter().AddObserver(this, "juegoRegreso");
        NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");
	}
    void juegoRegreso()
    {
        regreso = true;
    }
	// Update is called once per frame
	void Update () {
        if (golpe)
        {
            if (regreso)
            {
                audio.PlayOneShot(money, 1f);
            }
            else
            {
                audio.PlayOneShot(hit, 1f);
            }
            // Clearing golpe means several posts within one frame still play only one clip.
            golpe = false;
        }
	}
    void IncrementarPuntos()
    {
        golpe = true;
    }
}
