/*
 * Plays the first three clips in an endless loop, one every 2 seconds, on this object's
 * AudioSource. The clips array needs at least three entries.
 */
using UnityEngine;
using System.Collections;

public class SoundManager : MonoBehaviour {

	public AudioClip[] clips;
	private AudioSource source;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (sound1 ());
		// Set after the coroutine starts, but sound1 pauses at its first yield, so source is
		// assigned before it is used.
		source=GetComponent <AudioSource>();
	}
	IEnumerator sound1()
	{
		yield return new WaitForSeconds (2f);
		source.clip=clips[0];
		source.Play ();
		StartCoroutine (sound2 ());
	}
	IEnumerator sound2()
	{
		yield return new WaitForSeconds (2f);
		source.clip=clips[1];
		source.Play ();
		StartCoroutine (sound3 ());
	}
	IEnumerator sound3()
	{
		yield return new WaitForSeconds (2f);
		source.clip=clips[2];
		source.Play ();
		StartCoroutine (sound1 ());
	}
}
