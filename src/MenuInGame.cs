/*
 * Toggles pause when this object is clicked. It sets Time.timeScale to 0 and shows InGameMenu, or
 * back to 1 and hides it, and keeps estadoJuego.estadojuego.pausa in step.
 */
using UnityEngine;

public class MenuInGame : MonoBehaviour {
		public GameObject InGameMenu;
		public bool on=true;
		// Use this for initialization
		void Start () {
				
				
		}
		
		// Update is called once per frame
		void Update () {
				
		}
		
		void OnMouseDown(){
				Debug.Log(estadoJuego.estadojuego.pausa);
				if(!estadoJuego.estadojuego.pausa){
						Time.timeScale=0;
						InGameMenu.SetActive(true);
						estadoJuego.estadojuego.pausa=true;
				}else{
						Time.timeScale=1;
						InGameMenu.SetActive(false);
						estadoJuego.estadojuego.pausa=false;
				}
		}
}
