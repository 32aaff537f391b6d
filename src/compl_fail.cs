/*
 * Handles level failure, completion and the pause menu buttons. A "fail" trigger or a "Finish"
 * collision shows its panel and sets timeScale to 0. The menu, next, restart and resume buttons
 * reset volume and timeScale to 1 so the loaded or resumed scene is not left frozen.
 */
using UnityEngine;

public class compl_fail : MonoBehaviour {

	public GameObject fail;
	public GameObject complete;
	public GameObject pause_panal;


	// Use this for initialization
	void Awake () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag =="fail") 
		{
			fail.SetActive(true);
			Time.timeScale = 0;
		
		}
	}
	public void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag =="Finish")
			
		{
			
			complete.SetActive(true);
			// Progress rises by one only when the loaded scene index exceeds it: count 2 in scene
			// 3 becomes 3, while count 2 in scene 2 stays 2.
			int count = PlayerPrefs.GetInt ("count");
			if (Application.loadedLevel > count) 
			{
				count ++;
			}
			PlayerPrefs.SetInt("count",count);
			Time.timeScale=0;
		}
		
		
	}
	public void pause()
	{
		AudioListener.volume=0;
		Time.timeScale = 0;
		pause_panal.SetActive (true);
	}
	public void restart()
	{
		AudioListener.volume=1;
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
	}
	
	public void menu()
	{
		AudioListener.volume=1;
		
		gameObject.GetComponent<AudioSource>().mute = false;
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}
	
	public void next()
	{
		AudioListener.volume=1;
		gameObject.GetComponent<AudioSource>().mute = false;
		// Assumes scenes are built in play order; the next level is simply the following build
		// index.
		Application.LoadLevel (Application.loadedLevel+1);
		Time.timeScale = 1;
	}

	public void resume()
	{
		AudioListener.volume=1;
		gameObject.GetComponent<AudioSource>().mute = false;
		pause_panal.SetActive (false);
		Time.timeScale = 1;
	}
}
