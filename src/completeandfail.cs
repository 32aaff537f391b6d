using UnityEngine;
using System.Collections;

public class completeandfail : MonoBehaviour {
    /// <summary>
    /// finish stops repeated "Finished" collisions from recording progress more than once.
    /// </summary>
    bool finish = false;
    public GameObject lcomplete;
    public GameObject levelfail;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void OnCollisionEnter(Collision bus)
	{
		if(bus.gameObject.tag=="Finished" && !finish)
		{
            finish = true;
            Debug.Log("Level Completed.!!!");
            print("level clear no: " + PlayerPrefs.GetInt("LevelsCleared"));
			// Progress only rises when this level is at or past the saved value, so replaying an
			// earlier level leaves it unchanged. levelno itself stays: levelno 3 saves 4 and leaves
			// levelno at 3.
			if (PlayerPrefs.GetInt ("LevelsCleared") <= Levels.levelno) 
			{
				PlayerPrefs.SetInt("LevelsCleared",Levels.levelno+1);
				PlayerPrefs.Save();
                print("prefs");
			}
            StartCoroutine(levelcomplete());
			
		}
        if (bus.gameObject.tag == "levelfail")
        {
            levelfail.SetActive(true);
            Debug.Log("level fail");
            Time.timeScale = 0;
        }
	}
    IEnumerator levelcomplete()
	{
      
        yield return new WaitForSeconds(1);
        lcomplete.SetActive(true);
        Time.timeScale = 0;
      

	}
  
}
