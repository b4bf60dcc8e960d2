using UnityEngine;

public class botonFinal : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Clicking this object loads the ending scene directly, whatever the acabado flag holds.
	/// </summary>
	void OnMouseDown()
	{
		Application.LoadLevel ("ending");
	}
}
