/*
 * Runs a 2D character forward, backward and in jumps, with a slow-motion turnaround. The first
 * Update with neither corre nor reversa set sets corre and posts "gameStart", and from then on
 * FixedUpdate drives the body at velocidad. A "juegoRegreso" notification, acted on only once
 * because of entro, has Update ease Time.timeScale down to 0.05 and then back up to 1 while
 * setting reversa, so the body runs backward. After "finDelJuego1", delay counts down and the body
 * is made kinematic.
 */
using UnityEngine;

public class CtrlPersonaje : MonoBehaviour {
	private Animator animator; 
	private float seconds = 1f;
	private bool corre;
	public float velocidad = 1f;
	public float fuerzaSalto = 100f;
	public bool reversa;
	private float tiempo= 1;
	private bool suave=true;
	public float delay=2;
	private bool fin;
	private bool regresoSuave;
	private bool pause;
	public GameObject rotar;
	public GameObject vuelta;
	public GameObject[] carro;
	public bool entro;
	
	void Awake(){
		animator = GetComponent<Animator>();
	}
	
	void Start () {

		NotificationCenter.DefaultCenter().AddObserver(this, "juegoRegreso");
		NotificationCenter.DefaultCenter().AddObserver(this, "finDelJuego1");
	}
	
	void FixedUpdate () {

		if (!fin) {
				if (corre) {
					rigidbody2D.velocity = new Vector2 (velocidad, rigidbody2D.velocity.y);
				} 

				if (reversa) {
					corre=false;
					if (delay>=0){
					rigidbody2D.velocity = new Vector2 (velocidad*-1, rigidbody2D.velocity.y);
					}
					else{
						delay -=3*Time.deltaTime;
					}
				}
		} else {
			delay -=2*Time.deltaTime;
			if (delay<=0){
				rigidbody2D.isKinematic=true;
			}
		}
	}

	void juegoRegreso(Notification notificacion){
		if (!entro) {
			regresoSuave = true;
			entro = true;
		}

	}
	void finDelJuego1(){
		fin = true;

	}
	
	void Update () {
		if (regresoSuave) {
						// Time.deltaTime is scaled by timeScale, so each step gets smaller as the
						// slowdown deepens.
						if (tiempo >= 0.05f && suave) {
								tiempo=Mathf.MoveTowards(tiempo,0,Time.deltaTime);
								Time.timeScale=tiempo;
								Debug.Log("para :"+tiempo);
				carro[0].renderer.enabled=false;
						} else if (tiempo<=0.05f||!suave) {
								vuelta.SetActive(true);
								suave=false;
								reversa=true;
								tiempo=Mathf.MoveTowards(tiempo,1,Time.deltaTime);
								Time.timeScale=tiempo;
								// pause makes the snap to exactly 1 and the end of the sequence
								// happen once.
								if(tiempo>=0.99f&&!pause){
									tiempo=1;
								pause=true;
								Time.timeScale=tiempo;
								regresoSuave=false;
											}
								Debug.Log("regresa : "+tiempo);
								Debug.Log("suave : "+suave);
								Debug.Log("pause : "+pause);
						}
		}
		
		if (corre || reversa) {
			if (Input.GetMouseButtonDown (0)) {
					rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, fuerzaSalto);
					animator.SetBool("isJumping", true);
					seconds = 1f;
			} 
				// At 3 per second, isJumping clears about a third of a second of scaled time after
				// a click.
				seconds -=3*Time.deltaTime;
			if (seconds <= 0) {
					animator.SetBool ("isJumping", false);
			}
		} else {
			corre = true;
			NotificationCenter.DefaultCenter().PostNotification(this,"gameStart");
		}
	}
}
