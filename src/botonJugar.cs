using UnityEngine;

public class botonJugar : MonoBehaviour {

	public GameObject[] fondos;
	public int i;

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
		// A click anywhere advances the sequence, and reaching index 6 loads echarDinero.
		if(Input.GetMouseButtonDown(0))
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

	}

	void OnMouseDown()
	{
		
		// A click on this object also advances, and reaching fondos[5] loads GameScene instead.
		if (fondos [i].renderer.enabled) {
			Destroy(fondos[i]);
			i ++;
			fondos [i].renderer.enabled = true;
			
			if (fondos [i] == fondos [5]) {
				Application.LoadLevel ("GameScene");
			}
		}


	}

}
