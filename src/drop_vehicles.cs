/*
 * Hands control along a chain of three vehicles. Only car1 stays enabled at start. An "aaa"
 * collision passes control and the camera target to car2 and shows cube, and a "bbb" collision
 * passes them on to car3.
 */
using UnityEngine;


public class drop_vehicles : MonoBehaviour {
    public RCCCarCamera obj;
    public RCCCarControllerV2 car1;
    public RCCCarControllerV2 car2;
    public RCCCarControllerV2 car3;
    public GameObject cube;

	// Use this for initialization
	void Start () {
        car2.enabled = false;
        car3.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "aaa")
        {
          
            car1.enabled = false;
            car2.enabled = true;
            obj.playerCar = car2.transform;
            
            cube.SetActive(true);
     
        }
        if (other.gameObject.tag == "bbb")
        {
            car2.enabled = false;
            car3.enabled = true;
            obj.playerCar = car3.transform;
       
        }
       
    }
}
