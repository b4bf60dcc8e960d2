/*
 * Drives the world-selection screen. Start hides the mundo2000Ina and mundo1990Ina objects and
 * shows their active counterparts when the shared mundo2 or mundo3 flags are set. Each frame,
 * seleccion (0 to 3) decides which single highlight object is shown, and a clicked collider name
 * either records a world choice or, for Start, validates the choice and loads its scene. Feedback
 * goes out as sonido or sonidoW notifications, which scorePanel observes and plays as audio.
 */
using UnityEngine;
using System.Collections;

public class startPanel : MonoBehaviour {

    public GameObject mundo2010;
    public GameObject mundo2010Sel;
    public GameObject mundo2000;
    public GameObject mundo2000Sel;
    public GameObject mundo2000Ina;
    public GameObject mundo1990;
    public GameObject mundo1990Sel;
    public GameObject mundo1990Ina;

    public int seleccion;

    public TextMesh inversion;

	// Use this for initialization
	void Start () {
       if(estadoJuego.estadojuego.mundo2){
            mundo2000Ina.SetActive(false);
            mundo2000.SetActive(true);
        }
       if (estadoJuego.estadojuego.mundo3)
       {
           mundo1990Ina.SetActive(false);
           mundo1990.SetActive(true);
       }
	}
    /// <summary>
    /// Flashes the investment text red for one second as feedback for an investment that is too
    /// small, then restores white.
    /// </summary>
    IEnumerator Delay()
    {
        inversion.color = new Color(1, 0, 0);
        yield return new WaitForSeconds(1);
        inversion.color = new Color(1, 1, 1);
    }
	// Update is called once per frame
	void Update () {
        // Case 0 hides every highlight; any value outside 0 to 3 leaves the highlights as they
        // were.
        switch (seleccion)
        {
            case 0:
                    mundo2010Sel.SetActive(false);
                    mundo1990Sel.SetActive(false);
                    mundo2000Sel.SetActive(false);
                    break;
            case 1:
                    mundo2010Sel.SetActive(true);
                    mundo1990Sel.SetActive(false);
                    mundo2000Sel.SetActive(false);
                    break;
            case 2:
                    mundo2000Sel.SetActive(true);
                    mundo1990Sel.SetActive(false);
                    mundo2010Sel.SetActive(false);
                    break;
            case 3:
                    mundo1990Sel.SetActive(true);
                    mundo2000Sel.SetActive(false);
                    mundo2010Sel.SetActive(false);
                    break;
        }

        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Clicking a world only records the choice and plays a sound; nothing loads until Start is
        // clicked.
        if (Physics.Raycast(ray, out hit))
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (hit.collider.name == "2010Act") {
                    seleccion = 1;
                    Debug.Log("mundo 1: " + seleccion);
                    NotificationCenter.DefaultCenter().PostNotification(this, "sonido");
                }
                if (hit.collider.name == "2000Act") {
                    seleccion = 2;
                    Debug.Log("mundo 2: " + seleccion);
                    NotificationCenter.DefaultCenter().PostNotification(this, "sonido");
                }
                if (hit.collider.name == "1990Act") {
                    seleccion = 3;
                    Debug.Log("mundo 3: " + seleccion);
                    NotificationCenter.DefaultCenter().PostNotification(this, "sonido");
                }
                if (hit.collider.name == "Start") {
                    // Starting needs at least 50 invested, which is the amount one SubirValor
                    // click adds in scorePanel; below that, the error sound plays and the text
                    // flashes.
                    if (estadoJuego.estadojuego.inversionTotal < 50)
                    {
                        NotificationCenter.DefaultCenter().PostNotification(this, "sonidoW");
                        StartCoroutine(Delay());
                    }
                    else {
                       
                        // With enough investment but no world chosen, only the error sound plays.
                        if (seleccion == 0)
                        {
                            NotificationCenter.DefaultCenter().PostNotification(this, "sonidoW");
                            
                        }
                        else
                        {
                            NotificationCenter.DefaultCenter().PostNotification(this, "sonido");
                            // Selections map to scenes: 1 loads GameScene, 2 loads mundo2 and 3
                            // loads mundo3.
                            if (seleccion == 1)
                            {
                                Application.LoadLevel("GameScene");

                            }

                            else if (seleccion == 2)
                            {
                                Application.LoadLevel("mundo2");
                            }

                            else if (seleccion == 3)
                            {
                                Application.LoadLevel("mundo3");
                            }
                        }
                    }

                }

            }

        }
	}
}
