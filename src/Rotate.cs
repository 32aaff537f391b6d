using UnityEngine;

public class Rotate : MonoBehaviour {

	
	/// <summary>
	/// The object turns this many degrees every frame, not every second, so its spin rate follows
	/// the frame rate.
	/// </summary>
	public float speed = 5.0f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//Rotation around Y axis
		transform.Rotate (0f, -speed, 0f);
	}
}
