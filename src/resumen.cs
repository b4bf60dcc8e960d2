using UnityEngine;

public class resumen : MonoBehaviour {

    public TextMesh total;
    public TextMesh ahorro;

    public Puntos pahorro;

	// Use this for initialization
	void Start () {
        // Fills the summary only when "postFinal" is posted, so the text holds the final values.
        NotificationCenter.DefaultCenter().AddObserver(this, "postFinal");
	}
    void postFinal()
    {
        ahorro.text = pahorro.puntosF.ToString();
        total.text = estadoJuego.estadojuego.puntuacionTotal.ToString() ;
    }
	// Update is called once per frame
	void Update () {
	    	
	}
}
