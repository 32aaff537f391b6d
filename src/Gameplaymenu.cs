/*
 * Pause-menu button handlers: pausing shows the pause panel, stops game time and plays the
 * attached audio, while resume, restart, menu and Next each set the time scale back to 1 first.
 */
using UnityEngine;



public class Gameplaymenu : MonoBehaviour {
    public GameObject pause;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void paused()
	{
		pause.SetActive (true);
		Time.timeScale = 0;
		GetComponent<AudioSource>().Play ();
	}
	public void resume()
	{
		Time.timeScale = 1;
		pause.SetActive (false);
		// Clears the global listener pause, which music_controler sets while it is enabled.
		AudioListener.pause = false;
	}
	public void restart()
	{
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
	public void menu()
	{
        Time.timeScale = 1;
		Application.LoadLevel (0);
	}
	public void Next()
	{
		Time.timeScale = 1;
        // Bumps the shared static level number, then reloads scene 1 rather than a per-level
        // scene.
        Levels.levelno++;
		Debug.Log ("Next = " + Levels.levelno);
		Application.LoadLevel (1);
	}
   
}
