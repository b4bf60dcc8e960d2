/*
 * Toggles pause on click by setting the time scale to zero or one and swapping which of two button
 * objects renders.
 */
using UnityEngine;

public class pauseGame : MonoBehaviour {

    bool pause;
    public GameObject play;
    public GameObject pauseG;
    

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        if(!pause){
            Time.timeScale = 0;
            pause = true;
            // While paused, the play object is visible and the pause object hidden; resuming
            // reverses both.
            play.renderer.enabled = true;
            pauseG.renderer.enabled = false;

        }
        else if(pause){
      
            Time.timeScale = 1;
            pause = false;
             play.renderer.enabled = false;
            pauseG.renderer.enabled = true;
        }
    }

}
