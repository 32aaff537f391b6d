/*
 * Drives the main menu panels. Start shows the loading panel for 5 seconds and then swaps it for
 * the main panel. Buttons switch between the main and level-selection panels, open the exit
 * prompt, quit, open a store page or set the global AudioListener volume while swapping the two
 * sound icons.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	public GameObject levelSelectionPanel;
	public GameObject MainPanel;
	public GameObject Loading;
	public GameObject Exit;
	public GameObject Soundf;
	public GameObject Soundn;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (LoadingScr());
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKey is true on every frame the key is held, so the exit panel is reactivated each
		// frame until release.
		if(Input.GetKey(KeyCode.Escape))
		{
			Exit.SetActive(true);
			
		}
	
	}
		
	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Dev+House");
	}
	
	public void Play()
	{
			
		levelSelectionPanel.SetActive (true);
		MainPanel.SetActive (false);
		GetComponent<AudioSource> ().Play ();
	}
	
	public void menu()
	{
		// timeScale is global and survives a scene load; resetting it to 1 keeps a scene left
		// paused at 0 from loading frozen.
		Time.timeScale = 1;
		Application.LoadLevel(0);
		GetComponent<AudioSource>().Play();
	}
	public void Yes()
	{
		Application.Quit ();
		GetComponent<AudioSource> ().Play ();

	}
	
	public void No()
	{
			
		Exit.SetActive (false);
		GetComponent<AudioSource> ().Play ();

	}
	
	public void SoundOn()
	{
		// Volume 0 mutes every sound, and Soundf is shown in place of Soundn.
		AudioListener.volume = 0;
		Soundf.SetActive (true);
		Soundn.SetActive (false);
		GetComponent<AudioSource> ().Play ();
	}
	public void SoundOff()
	{
		AudioListener.volume = 1;
		Soundn.SetActive (true);
		Soundf.SetActive (false);
		GetComponent<AudioSource> ().Play ();
	}
	
	public void back()
	{
			
		MainPanel.SetActive (true);
		levelSelectionPanel.SetActive (false);
		GetComponent<AudioSource> ().Play ();

	}
		
	IEnumerator LoadingScr()
	{
			
		// WaitForSeconds uses scaled time, so this only finishes while timeScale is above 0.
		yield return new WaitForSeconds(5f);
		Loading.SetActive (false);
		MainPanel.SetActive (true);

	}
}
