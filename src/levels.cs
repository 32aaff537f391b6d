/*
 * Drives the level-select screen. Start reads the "count" preference and hides lock images from
 * index 0 up to count-2. So count 3 unlocks lockimages[0] and [1], while count 0 or 1 unlocks
 * none. Each level button hides the selection panel, shows the loading panel, starts the loading
 * coroutine, loads its scene, plays the attached audio and requests an interstitial. Button levelN
 * loads build index N+1, so level1 loads scene 2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class levels : MonoBehaviour {

	/// <summary>
	/// Indexed from 0 in level order; Start needs at least count-1 entries here.
	/// </summary>
	public GameObject[] lockimages;
    public GameObject loading;
    public GameObject level_selection;
	// Use this for initialization
	void Start () {
		int count = PlayerPrefs.GetInt("count");
		Debug.Log ("count2=" +count);
	
		for (int j =0 ; j < count-1 ; j++) {
			lockimages [j].SetActive (false);
		}

	}
	
	// Update is called once per frame
	void Update () {
    

	}
    public void level1()
    {

        // Only the first button seeds the key. PlayerPrefs.GetInt returns 0 for a missing key
        // anyway, so Start reads 0 either way.
        if (!PlayerPrefs.HasKey("count"))
		{
			PlayerPrefs.SetInt ("count", 0);
		}

        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        // These indices must match the build order, since comp_fail.next loads the scene after the
        // current one.
        Application.LoadLevel(2);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level2()
    {
      
		level_selection.SetActive(false); 
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(3);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level3()
    {
        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(4);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level4()
    {
        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(5);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level5()
    {
        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(6);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level6()
    {
        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(7);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level7()
    {
        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(8);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level8()
    {
        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(9);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level9()
    {
        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(10);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level10()
    {
        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(11);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level11()
    {
        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(12);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    public void level12()
    {
        level_selection.SetActive(false);
        loading.SetActive(true);
        StartCoroutine(loading_panel());
        Application.LoadLevel(13);
        GetComponent<AudioSource>().Play();
		AdsManager.Instance.ShowInterstitial ();


    }
    /// <summary>
    /// Shared by all twelve level buttons. Both native ad calls run before the first yield, at the
    /// moment the button is pressed.
    /// </summary>
    IEnumerator loading_panel()
    {
		AdsManager.Instance.ShownativeaddLargeTopLeft();
		AdsManager.Instance.ShownativeaddLargeTopRight();
        // WaitForSeconds counts scaled time, so this wait stalls while Time.timeScale is 0.
        yield return new WaitForSeconds(5);
        loading.SetActive(false);
    }
}
