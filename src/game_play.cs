using UnityEngine;
using UnityEngine.UI;

public class game_play : MonoBehaviour {
   
	// Use this for initialization
	void Start () {
       
	}

    // Update is called once per frame
    void Update()
    {
       
        
    }
    
	
	/// <summary>
	/// Only logs and freezes time on Finish; no progress is saved here.
	/// </summary>
	public void OnCollisionEnter(Collision col)
	{
        if (col.gameObject.tag =="Finish")
        {
            
            Debug.Log("level complete");
             Time.timeScale = 0;
        }
		
	}
}
