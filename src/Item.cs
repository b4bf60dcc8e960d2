/*
 * A pickup worth puntosGanados points. When the Player touches it, it posts IncrementarPuntos with
 * that value and destroys itself. On juegoRegreso it swaps its item visual for the moneda object.
 */
using UnityEngine;

public class Item : MonoBehaviour {

	public GameObject item;
	public GameObject moneda;
	public int puntosGanados = 10;

	public bool asset1, asset2, asset3, asset4;
	
	// Use this for initialization
	void Start ()
	{
		moneda.SetActive (false);
		NotificationCenter.DefaultCenter().AddObserver(this, "juegoRegreso");

		// When several asset flags are set, the last one checked wins; asset2 and asset4 together
		// give 40.
		if(asset1)
		{
			puntosGanados = 10;
		}

		if(asset2)
		{
			puntosGanados = 20;
		}

		if(asset3)
		{
			puntosGanados = 30;
		}

		if(asset4)
		{
			puntosGanados = 40;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}



	void juegoRegreso(Notification noti)
	{
		item.SetActive (false);
		moneda.SetActive (true);
	}
	

	void OnTriggerEnter2D(Collider2D collider)
	{

		if (collider.tag == "Player") 
		{

			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", puntosGanados);
			Destroy(gameObject);
		}
	}
}
