using UnityEngine;

public class firing_sound : MonoBehaviour {
    public AudioClip sound;

	// Use this for initialization
	void Start () {
        // The clip plays once at the spawn position and does not follow the object.
        AudioSource.PlayClipAtPoint(sound, transform.position);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
