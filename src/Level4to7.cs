/*
 * Makes a group of sea animals appear in place of a pick-up object. Start hides the four animals
 * and shows pickanimals. When a collider tagged "Pick" enters this trigger, two coroutines start
 * in the same frame and wait the same 2 seconds, so the animals appear and pickanimals vanishes
 * together.
 */
using UnityEngine;
using System.Collections;

public class Level4to7 : MonoBehaviour {

	public GameObject seaanimal1, seaanimal2,seaanimal3,seaanimal4;
    public GameObject pickanimals;
	// Use this for initialization
	void Start () 
	{
		seaanimal1.SetActive (false);
		seaanimal2.SetActive (false);
		seaanimal3.SetActive (false);
		seaanimal4.SetActive (false);
        pickanimals.SetActive(true);


	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Pick")
		{
			
			// Each repeated "Pick" entry starts another pair of coroutines; their SetActive calls
			// only repeat the same end state.
			StartCoroutine (sea ());
            StartCoroutine(animalspick());
		}
	}
	IEnumerator sea()
	{
		yield return new WaitForSeconds (2f);
		seaanimal1.SetActive (true);
		seaanimal2.SetActive (true);
		seaanimal3.SetActive (true);
		seaanimal4.SetActive (true);
    
        
		
	}
    IEnumerator animalspick()
    {
        yield return new WaitForSeconds(2f);
        pickanimals.SetActive(false);
    }
}
