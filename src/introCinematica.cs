/*
 * Shows the first scene object at once and the second after three seconds, then loads the Play
 * level three seconds later; a left click at any point skips straight to Play.
 */
using UnityEngine;
using System.Collections;

public class introCinematica : MonoBehaviour {

    public GameObject[] escenas;

	// Use this for initialization
	void Start () {
	
        StartCoroutine(notiDelay());

	}
	
	// Update is called once per frame
	void Update () {
	    if(Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("Play");
        }
	}
	
    IEnumerator notiDelay()
    {
        escenas[0].SetActive(true);
        yield return new WaitForSeconds(3);
        escenas[1].SetActive(true);
        yield return new WaitForSeconds(3);
        Application.LoadLevel("Play");
    }

}
