/*
 * Pause menu buttons that play a click at this object's position, then freeze or resume play
 * through timeScale and mute or restore AudioListener volume. The pause window is hidden at start.
 */
using UnityEngine;

public class pauseGame : MonoBehaviour {
	public GameObject pauseWindow;    
	public AudioClip ButtonClick;


    /// <summary>
    /// Static, so it survives scene loads; goToMenu and restart set it back to false.
    /// </summary>
    public static bool ispause = false;
	// Use this for initialization
	void Start () 
	{
		pauseWindow.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void pause()
	{
		AudioSource.PlayClipAtPoint(ButtonClick, transform.position);
		Time.timeScale = 0f;
		pauseWindow.SetActive(true);
		
		AudioListener.volume = 0;
	}

	
	public void goToMenu()
	{
		AudioSource.PlayClipAtPoint(ButtonClick, transform.position);
		// The load and the timeScale and volume resets are all needed; a scene loaded while
		// timeScale is 0 would stay frozen.
		Application.LoadLevel(0);
		Time.timeScale=1f;
		AudioListener.volume = 1;
        ispause = false;
	}
	
	public void restart()
	{
		AudioSource.PlayClipAtPoint(ButtonClick, transform.position);
		pauseWindow.SetActive(false);
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1f;
		AudioListener.volume = 1;
        ispause = false; 
	}
	
	public void resume()
	{
		AudioSource.PlayClipAtPoint(ButtonClick, transform.position);
		pauseWindow.SetActive(false);
		Time.timeScale = 1f;
		AudioListener.volume = 1;
	}
}
