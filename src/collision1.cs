using UnityEngine;

public class collision1 : MonoBehaviour {

	public Passengerscript objmale1;
	// Use this for initialization
	void Start ()
	{
		// The Passengerscript stays disabled until this object enters a trigger tagged "cube".
		objmale1.enabled=false;

	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "cube")
		{
			objmale1.enabled=true;
		}
	}
}
