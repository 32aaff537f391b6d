/*
 * Swaps objects, cameras and truck control as the player passes two trigger zones. Start disables
 * the truck controller and hides cube, goat, plan2 and g1. A "Loaded" entry swaps goat1 for goat,
 * shows plan2 and points the car camera at g2. A "khan" entry swaps g2 for g1, shows cube, hides
 * plan, switches from cam1 to cam2 and enables the truck controller.
 */
using UnityEngine;


public class two_animals : MonoBehaviour
{
    
    public GameObject cube;
    public GameObject goat;
    public GameObject goat1;
    public GameObject g1;
    public GameObject g2;
    public GameObject plan;
    public GameObject plan2;
    public RCCCarControllerV2 truck;
    public RCCCarCamera cam;
    public GameObject cam1;
    public GameObject cam2;

    // Use this for initialization
    void Start()
    {
        truck.enabled = false;
        cube.SetActive(false);
        goat.SetActive(false);
        plan2.SetActive(false);
        
            g1.SetActive(false);
        

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Loaded"))
        {
            goat.SetActive(true);
            goat1.SetActive(false);
            plan2.SetActive(true);
            // The camera target is set before g2 is activated, so it follows g2 from the frame it
            // appears.
            cam.playerCar = g2.transform;
            g2.SetActive(true);
        }
        if (col.gameObject.CompareTag("khan"))
        {
            g1.SetActive(true);
            g2.SetActive(false);
            cube.SetActive(true);
            plan.SetActive(false);
            cam1.SetActive(false);
            cam2.SetActive(true);
            
            // The truck controller stays off until this second zone, so the truck is not drivable
            // earlier.
            truck.enabled = true;
        }
    }
}
