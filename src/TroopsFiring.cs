using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Alternates the model between the firing and reload clips, each played after a two-second wait.
/// </summary>
public class TroopsFiring : MonoBehaviour {

	public GameObject model;
	public AnimationClip firing;
	public bool animSwitch;
	bool waiting;
	// Use this for initialization
	void Start () {
		
		animSwitch = true;

	}
	
	// Deactivating stops the running wait, so a new one starts when the object shows again.
	void OnEnable () {
		waiting = false;
	}

	// Update is called once per frame
	void Update () {

		// One wait at a time: the next starts once the last one has played its clip.
		if (waiting)
			return;
		waiting = true;
		if (animSwitch){
			StartCoroutine(WaitThenFire());
			
		} else if (!animSwitch){
			StartCoroutine(WaitThenReload());
			
		}

	}


	
		IEnumerator WaitThenFire()
		{
			yield return new WaitForSeconds(2f);
			model.GetComponent<Animation>().Play("Fire_standing");
			// Flipping the flag makes Update start the reload coroutine instead.
			animSwitch = false;
			waiting = false;
		}
		
		IEnumerator WaitThenReload()
		{
				yield return new WaitForSeconds(2f);
			model.GetComponent<Animation>().Play("Reload_squat");

			animSwitch = true;
			waiting = false;
			
		}
		
	
	
}
