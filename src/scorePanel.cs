/*
 * Runs the investment panel: each frame it mirrors the shared total score and the local investment
 * into two text meshes, and clicks on SubirValor or BajarValor move 50 points between them. Every
 * change copies the investment to the shared inversionTotal and posts it as puntosInicial. The
 * sonido and sonidoW observers only set flags, and Update plays the matching clip, so sounds
 * requested by other scripts play on the next frame. The puntosPartida notification subtracts the
 * current investment from the total score.
 */
using UnityEngine;

public class scorePanel : MonoBehaviour {

    public TextMesh ahorros;
    public TextMesh inversion;

    public GameObject subir;
    public GameObject bajar;

    public GameObject[] mundos;

    public int puntosAhorros;
    public int puntosInversion;
    public AudioClip boton;
    public AudioClip mal;

    public bool click;
    public bool clickW;

    public GameObject botonFinal;

    void Awake()
    {
    }
	// Use this for initialization
	void Start () {
        // Investment starts at zero for each panel instance, while the score is carried over from
        // shared state.
        estadoJuego.estadojuego.inversionTotal = 0;
        puntosAhorros = estadoJuego.estadojuego.puntuacionTotal;
        NotificationCenter.DefaultCenter().AddObserver(this, "puntosPartida");
        NotificationCenter.DefaultCenter().AddObserver(this, "sonido");
        NotificationCenter.DefaultCenter().AddObserver(this, "sonidoW");
	}
    void puntosPartida()
    {
        estadoJuego.estadojuego.puntuacionTotal -= puntosInversion;

    }
    void sonido()
    {
        click = true;
    }
    void sonidoW()
    {
        clickW = true;
    }
	// Update is called once per frame
	void Update () {
        // The final button's visibility follows the shared acabado flag every frame.
        if (estadoJuego.estadojuego.acabado)
        {
            botonFinal.SetActive(true);
        }
        else
        {
            botonFinal.SetActive(false);
        }
        if (click)
        {
            audio.PlayOneShot(boton);
            click = false;
        }
        if (clickW)
        {
            audio.PlayOneShot(mal);
            clickW = false;
        }
        puntosAhorros = estadoJuego.estadojuego.puntuacionTotal;
        ahorros.text = puntosAhorros.ToString();
        inversion.text = puntosInversion.ToString();
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Uses a 3D physics raycast from the mouse, so the buttons are found through 3D colliders
        // named SubirValor and BajarValor.
        if (Physics.Raycast (ray, out hit))
        {
            if (Input.GetMouseButtonDown(0))
            {
                if(hit.collider.name == "SubirValor"){
          
               
                    click = true;
                    // Investing needs at least 50 points; for example, total 120 becomes 70 and
                    // the investment becomes 50. The click flag is set before this check, so the
                    // button sound plays even when the attempt fails.
                    if (estadoJuego.estadojuego.puntuacionTotal >= 50) {
                        estadoJuego.estadojuego.puntuacionTotal -= 50;
                        puntosInversion += 50;
                        estadoJuego.estadojuego.inversionTotal = puntosInversion;
                        NotificationCenter.DefaultCenter().PostNotification(this, "puntosInicial", puntosInversion);
                        Debug.Log("puntos inversion : " + puntosInversion);
                    }
                }
                if (hit.collider.name == "BajarValor")
                {
                    // Withdrawing needs at least 50 invested, so this path never pushes the
                    // investment below zero.
                    if (puntosInversion >= 50)
                    {
                        click = true;
                        estadoJuego.estadojuego.puntuacionTotal += 50;
                        puntosInversion -= 50;
                        estadoJuego.estadojuego.inversionTotal = puntosInversion;
                        NotificationCenter.DefaultCenter().PostNotification(this, "puntosInicial", puntosInversion);
                    }

                }

            }
        }
	}
}
