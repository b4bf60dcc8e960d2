/*
 * Plays a timed intro. A skip TextMesh blinks between transparent and opaque while the escenas
 * objects are shown one by one. It then loads echarDinero, and any click loads that scene at once
 * from Update. escenas needs at least seven entries.
 */
using UnityEngine;
using System.Collections;

public class cinematica : MonoBehaviour {

	public GameObject[] escenas;

	public TextMesh skip;

	// Use this for initialization
	void Start ()
	{		
		StartCoroutine(notiDelay());

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown (0))
		{
			Application.LoadLevel("echarDinero");
		}
	
	}

	/// <summary>
	/// Each scene appears after two blink cycles. With 1-second waits that is 4 s, so escenas[0]
	/// shows at 4 s and escenas[4] at 20 s. escenas[5] uses 2-second waits and shows at 24 s.
	/// escenas[6] shows after two 2-second blink cycles, at 32 s. After three more 1-second waits
	/// the next scene loads at 35 s.
	/// </summary>
	IEnumerator notiDelay()
	{
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		escenas[0].SetActive(true);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		escenas[1].SetActive(true);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		escenas[2].SetActive(true);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		escenas[3].SetActive(true);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		escenas[4].SetActive(true);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (2f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (2f);
		escenas[5].SetActive(true);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (2f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (2f);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (2f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (2f);
		escenas[6].SetActive(true);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,0);
		yield return new WaitForSeconds (1f);
		skip.color = new Color(1,1,1,1);
		Application.LoadLevel ("echarDinero");
	}
}
