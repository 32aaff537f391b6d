/*
 * Switches the scene state once a collider tagged "Loaded" enters this trigger. The truck
 * controller, cube and lion1 start disabled. On that entry they are turned on, car is shown, and
 * lion, plan and animal are hidden.
 */
using UnityEngine;


public class collide : MonoBehaviour {

    public GameObject cube;
    public GameObject lion;
    public GameObject lion1;
    public GameObject plan;


    public RCCCarControllerV2 truck;
    public GameObject  car;
    public GameObject animal;
	// Use this for initialization
	void Start () {
        truck.enabled = false;
        cube.SetActive(false);
        lion1.SetActive(false);
        
	}
	
	// Update is called once per frame
	void Update () {
	    
    
	}


    /// <summary>
    /// Other tags are ignored, and a repeat entry reapplies the same states.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
       
        if (col.gameObject.CompareTag("Loaded"))
        {
            cube.SetActive(true);
            lion.SetActive(false);
                lion1.SetActive(true);
                plan.SetActive(false);
                truck.enabled = true;
                car.SetActive(true);
           animal.SetActive(false);

        }
        
    }
   
	
}
