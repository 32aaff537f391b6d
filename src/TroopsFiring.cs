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
	// Use this for initialization
	void Start () {
		
		animSwitch = true;

	}
	
	// Update is called once per frame
	void Update () {

		if (animSwitch){
			StartCoroutine(Waiting());
			
		} else if (!animSwitch){
			StartCoroutine(Waiting2());
			
		}

	}


	
		IEnumerator Waiting()
		{
			yield return new WaitForSeconds(2f);
			model.GetComponent<Animation>().Play("Fire_standing");
			// Flipping the flag makes Update start the reload coroutine instead.
			animSwitch = false;
		}
		
		IEnumerator Waiting2()
		{
				yield return new WaitForSeconds(2f);
			model.GetComponent<Animation>().Play("Reload_squat");

			animSwitch = true;
			
		}
		
	
	
}
