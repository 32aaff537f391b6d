/*
 * Runs the second main menu. Start keeps the loading panel up for 5 seconds, then shows the main
 * panel. Play switches to level selection and calls two native-ad destroy methods on AdsManager's
 * shared instance. Back returns to the main panel and requests an interstitial. Sound buttons set
 * the global listener volume and swap the two icons. Escape opens the quit prompt.
 */
using UnityEngine;
using System.Collections;

public class main_menu : MonoBehaviour
{
	public GameObject level_selection;
	public GameObject quit_panal;
    public GameObject loading_panal;
    public GameObject main_menu_panal;
	public GameObject soundon;
	public GameObject soundoff;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (loadingscreen());
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKeyDown fires once per press, so the quit panel is shown once rather than every
		// frame.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			
			quit_panal.SetActive (true);
			
			
		}

	
	}


	public void play()
	{
		GetComponent<AudioSource> ().Play ();
		level_selection.SetActive (true);
        main_menu_panal.SetActive(false);

        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.DestroyNativeLargeTopRight();

      
	
	}
	public void more()
	{
		
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Apps%20Lab&hl=en");
		GetComponent<AudioSource>().Play();
	}
	
	
	public void rateus()
	{
		Application.OpenURL ("");
		GetComponent<AudioSource>().Play();
	}
	
	public void soundn()
	{
		// Volume 0 mutes all audio, including the click played below.
		AudioListener.volume = 0;	
		soundon.SetActive (false);
		soundoff.SetActive (true);
		GetComponent<AudioSource>().Play();
	}
	
	public void soundf()
	{
		AudioListener.volume = 1;
		soundoff.SetActive (false);
		soundon.SetActive (true);
		GetComponent<AudioSource>().Play();
	}

	public void yes()
	{
		Application.Quit ();
		GetComponent<AudioSource>().Play();


	}
	
	public void no()
	{
		
		quit_panal.SetActive (false);
		GetComponent<AudioSource>().Play();
	}

   /// <summary>
   /// Uses scaled time, so a timeScale of 0 left from a gameplay scene would hold the loading
   /// panel.
   /// </summary>
   IEnumerator loadingscreen()
    {
       yield return new WaitForSeconds(5);
       loading_panal.SetActive(false);
       main_menu_panal.SetActive(true);
    }
	public void back()
	{
		level_selection.SetActive (false);
		main_menu_panal.SetActive (true);
		GetComponent<AudioSource> ().Play ();

        AdsManager.Instance.ShowInterstitial();
	}
}
