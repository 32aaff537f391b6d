using UnityEngine;


public class camera : MonoBehaviour {

    public GameObject cam1;
    public GameObject cam2;

	// Use this for initialization
	void Start () {
   
	}
	
	// Update is called once per frame
	void Update () {
        // Runs every frame, so cam1 stays off and cam2 on.
        cam1.SetActive(false);
        cam2.SetActive(true);
	}
}
