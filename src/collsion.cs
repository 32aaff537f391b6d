/*
 * Runs a two-stage passenger scene from trigger entries. Start disables every Passengerscript and
 * hides the five armi objects. A "CamSwitch" entry hands the view from RccMainCam to MainCam,
 * enables the five male scripts and destroys the trigger object, so it fires once. CamEnable
 * returns the view after 13 seconds. A "drop" entry activates and enables the armi passengers.
 */
using UnityEngine;
using System.Collections;

public class collsion : MonoBehaviour {

	public Passengerscript objmale1;
	public Passengerscript objmale2;
	public Passengerscript objmale3;
	public Passengerscript objmale4;
	public Passengerscript objmale5;
	
	public Passengerscript objarmi1;
	public Passengerscript objarmi2;
	public Passengerscript objarmi3;
	public Passengerscript objarmi4;
	public Passengerscript objarmi5;
	public GameObject RccMainCam;
	public GameObject MainCam;
	
	
	// Use this for initialization
	void Start () 
	{
		objmale1.enabled=false;
		objmale2.enabled=false;
	 	objmale3.enabled=false;
	  	objmale4.enabled=false;
		objmale5.enabled=false;
	   
		objarmi1.enabled=false;
		objarmi2.enabled=false;
		objarmi3.enabled=false;
		objarmi4.enabled=false;
		objarmi5.enabled=false;

		// Hiding the objects as well as disabling the scripts keeps the armi passengers out of
		// view until "drop".
		objarmi2.gameObject.SetActive(false);
		objarmi1.gameObject.SetActive(false);
		objarmi3.gameObject.SetActive(false);
		objarmi4.gameObject.SetActive(false);
		objarmi5.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "CamSwitch")
		{
			StartCoroutine(CamLoading());
			objmale1.enabled=true;
		   	objmale2.enabled=true;
		 	objmale3.enabled=true;
		  	objmale4.enabled=true;
			objmale5.enabled=true;
		    // Destroying the trigger stops repeat entries from restarting both camera coroutines.
		    Destroy(col.gameObject);
			StartCoroutine(CamEnable());
			
		}
		if (col.gameObject.tag == "drop")
		{
	
			// Objects are activated before their scripts are enabled, in the order the code uses.
			objarmi1.gameObject.SetActive(true);
			objarmi2.gameObject.SetActive(true);
			objarmi3.gameObject.SetActive(true);
			objarmi4.gameObject.SetActive(true);
			objarmi5.gameObject.SetActive(true);

			objarmi1.enabled=true;
			objarmi2.enabled=true;
			objarmi3.enabled=true;
			objarmi4.enabled=true;
			objarmi5.enabled=true;
		
		}


	
	}
	IEnumerator  CamLoading()
	{
		
		// A zero wait still defers the camera swap until a later frame rather than doing it at
		// once.
		yield return new WaitForSeconds(0f);
		RccMainCam.SetActive(false);
		MainCam.SetActive(true);
	}
    IEnumerator CamEnable()
    {
		
		// Scaled time: if timeScale is 0 the camera never switches back.
		yield return new WaitForSeconds(13);
		RccMainCam.SetActive(true);
		MainCam.SetActive(false);
	}
}
