using UnityEngine;

public class botonJugar : MonoBehaviour {

	public GameObject[] fondos;
	public int i;
	private bool tocado;

	// Use this for initialization
	void Start () {
		// Only the first background starts visible. Each click destroys the one shown and enables
		// the next.
		fondos[0].renderer.enabled =true;
		fondos[1].renderer.enabled =false;
		fondos[2].renderer.enabled =false;
		fondos[3].renderer.enabled =false;
		fondos[4].renderer.enabled =false;
		fondos[5].renderer.enabled =false;
	}
	
	// Update is called once per frame
	void Update () {
		// A click anywhere else advances the sequence, and reaching index 6 loads echarDinero. A click
		// on this object already went to OnMouseDown, which runs before Update.
		if(Input.GetMouseButtonDown(0) && !tocado)
		{
			if(fondos[i].renderer.enabled)
			{
				if(i < 5)
				{
				Destroy(fondos[i]);
				}
				i++;
				fondos[i].renderer.enabled = true;

				if(i == 6)
				{
				Application.LoadLevel ("echarDinero");
			}
			}
		}
		tocado = false;

	}

	void OnMouseDown()
	{
		
		tocado = true;
		// A click on this object advances instead, and reaching fondos[5] or past it loads GameScene.
		if (fondos [i].renderer.enabled) {
			Destroy(fondos[i]);
			i ++;
			fondos [i].renderer.enabled = true;
			
			if (i >= 5) {
				Application.LoadLevel ("GameScene");
			}
		}


	}

}
