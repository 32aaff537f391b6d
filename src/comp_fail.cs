/*
 * Ends a level on collision and handles the pause and navigation buttons. Hitting a "Finish"
 * object records progress in the "count" preference, mutes audio, shows the complete panel,
 * freezes time and requests an ad. Hitting a "sad" object does the same with the fail panel and
 * records no progress. The button handlers restore volume and time scale to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class comp_fail : MonoBehaviour {
    public GameObject fail;
    public GameObject comp;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public GameObject paused;

    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Finish")
        {
			int count = PlayerPrefs.GetInt ("count");
			// Count rises by one only when the loaded scene index is above it. For example,
			// finishing scene 2 with count 1 stores 2, and finishing it again with count 2 leaves
			// 2.
			if (Application.loadedLevel > count) {
                count++;
                    
            }
			PlayerPrefs.SetInt ("count", count);
            AudioListener.volume = 0;
            Debug.Log("count=" + count);
            comp.SetActive(true);
            // Zero time scale freezes physics and WaitForSeconds; resume, restart, menu and next set
            // it back to 1.
            Time.timeScale = 0;
			AdsManager.Instance.ShowUnityAddAndAdmob();
        }
		if (col.gameObject.tag == "sad")
		{
            AudioListener.volume = 0;
			fail.SetActive(true);
			Time.timeScale = 0;
			AdsManager.Instance.ShowHeyzapAdmobUnityApplovin();
		}
    
    }

    public void pauseghghg()
    {

        AudioListener.volume = 0;
        paused.SetActive(true);
        Time.timeScale = 0;

		AdsManager.Instance.ShowHeyzappUnityAndAdmob();
        

    }
    public void restart()
    {
		AudioListener.volume = 1;
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;

    }
    public void menu()
    {
        AudioListener.volume = 1;
        Time.timeScale = 1;
        Application.LoadLevel(0);
		AdsManager.Instance.DestroyNativeSmallTopCentre();
    }
    public void next()
    {
        AudioListener.volume = 1;
        Application.LoadLevel(Application.loadedLevel + 1);
        Time.timeScale = 1;

    }
    public void resume()
    {
        AudioListener.volume = 1;


        paused.SetActive(false);
        Time.timeScale = 1;
    }
    
	}
