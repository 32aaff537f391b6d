/*
 * Hands control along four vehicles as checkpoints are hit, keeping one marker object visible at a
 * time. Only car1 starts enabled. The tags "cube", "cube1" and "cub2" each disable the current
 * car, enable the next one, point the camera at it, and show its marker while hiding the rest. A
 * "Finish" hit disables cars 3 and 4, freezes time and leaves cub2 shown.
 */
using UnityEngine;

public class four_vehicles : MonoBehaviour {

    public RCCCarCamera obj;
    public RCCCarControllerV2 car1;
    public RCCCarControllerV2 car2;
    public RCCCarControllerV2 car3;
    public RCCCarControllerV2 car4;
    public GameObject cube;
    public GameObject cube0;
     public GameObject cub1;
     public GameObject cub2;
	// Use this for initialization
	void Start () {
        car2.enabled = false;
        car3.enabled = false;
        car4.enabled = false;
        // cube0 is not hidden here, so it is the marker visible at start.
        cube.SetActive(false);
        cub1.SetActive(false);
        cub2.SetActive(false);
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "cube")
        {

            car1.enabled = false;
            car2.enabled = true;
            obj.playerCar = car2.transform;

            cube.SetActive(true);
            cube0.SetActive(false);
            cub1.SetActive(false);
            cub2.SetActive(false);

        }
        if (other.gameObject.tag == "cube1")
        {
            car2.enabled = false;
            car3.enabled = true;
            obj.playerCar = car3.transform;
            cub1.SetActive(true);
            cube0.SetActive(false);
            cube.SetActive(false);
            cub2.SetActive(false);


        }
        if (other.gameObject.tag == "cub2")
        {
            car3.enabled = false;
            car4.enabled = true;
            obj.playerCar = car4.transform;
            cub2.SetActive(true);
             cube0.SetActive(false);
            cube.SetActive(false);
            cub1.SetActive(false);
        }
        // Time scale 0 stops further movement, and nothing in this class sets it back to 1.
        if (other.gameObject.tag == "Finish")
        {
            car3.enabled = false;
            car4.enabled = false;
            obj.playerCar = car4.transform;
            Debug.Log("complete");
            Time.timeScale = 0;
            cub2.SetActive(true);
            cube.SetActive(false);
            cub1.SetActive(false);
            cube0.SetActive(false);
        }
    }
}
