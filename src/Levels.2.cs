/*
 * Handles the level-select buttons and the locked-level display. Start reads saved progress from
 * PlayerPrefs "LevelsCleared" into the static levelsCleared and hides lock images to match. Each
 * LevelN button sets the static levelno, which outlives the scene change so the selection script
 * in scene 1 can read it, loads scene 1 directly, starts the Load coroutine by name and plays this
 * object's AudioSource click.
 */
using UnityEngine;
using System.Collections;

public class Levels : MonoBehaviour {

	/// <summary>
	/// Static so it keeps its value across Application.LoadLevel; 0 means no level has been chosen
	/// yet.
	/// </summary>
	public static int levelno = 0;
    public GameObject LoadingPanel;
    public GameObject[] lockImages;
        
    public static int levelsCleared = 0;


	void Start () 
	{
        // GetInt returns 0 when the key was never saved, so a fresh install gives 0 and the loop
        // below hides nothing; a saved 1 hides nothing either.
        levelsCleared = PlayerPrefs.GetInt("LevelsCleared");
        Debug.Log("PlayerValue "+levelsCleared);

        // Hides levelsCleared-1 lock images. For example, LevelsCleared 3 hides locks 0 and 1.
        // The saved value must stay at most lockImages.Length + 1.
        for (int i = 0; i < levelsCleared-1; i++)
        {
            lockImages[i].SetActive(false);

       }

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    /// <summary>
    /// Shows the large Handheld activity indicator, then after 1 second of scaled time loads scene
    /// 1.
    /// </summary>
    IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(1);
		
		Application.LoadLevel (1);
    }
	 

	public void Level1()
	{
        // Resets the "count" progress value that the finish handler in compl_fail increments; only
        // Level1 does this.
        PlayerPrefs.SetInt("count", 0);
        StartCoroutine("Load");
        levelno=1;
		Application.LoadLevel (1);
		GetComponent<AudioSource> ().Play ();

	}
	public void Level2()
	{
        StartCoroutine("Load");
        Application.LoadLevel (1);
		levelno=2;
		GetComponent<AudioSource> ().Play ();

		
	}
	public void Level3()
	{
        StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno=3;
		GetComponent<AudioSource> ().Play ();

		
	}
	public void Level4()
	{
        StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno=4;
		GetComponent<AudioSource> ().Play ();

		
	}
	public void Level5()
	{
        StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno=5;
		GetComponent<AudioSource> ().Play ();

		
	}
	public void Level6()
	{
        StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno=6;
		GetComponent<AudioSource> ().Play ();

		
	}
	public void Level7()
	{
        StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno=7;
		GetComponent<AudioSource> ().Play ();

		
	}
	public void Level8()
	{
        StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno=8;
		GetComponent<AudioSource> ().Play ();
		
	}
	public void Level9()
	{
        StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno=9;
		GetComponent<AudioSource> ().Play ();
		
	}
	public void Level10()
	{
        StartCoroutine("Load");
		Application.LoadLevel (1);
		levelno=10;
		GetComponent<AudioSource> ().Play ();
	}


}
