/*
 * Shows the one level object that matches the level number chosen on the menu. Every LevelN object
 * is deactivated first, then only the one whose number equals num is turned back on and logged.
 * With levelno 4, only Level4 ends up active; with 0 or any value outside 1 to 10, all ten stay
 * hidden.
 */
using UnityEngine;

public class LevelsSelection : MonoBehaviour {

	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Level5;
	public GameObject Level6;
	public GameObject Level7;
	public GameObject Level8;
	public GameObject Level9;
	public GameObject Level10;
	/// <summary>
	/// A field initializer, so this copies Levels.levelno once, when the component is created;
	/// later changes to levelno are not seen.
	/// </summary>
	int num = Levels.levelno;
	// Use this for initialization
	void Start () 
	{
		LevelSelection ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	/// <summary>
	/// Hiding all ten first ensures that objects left active in the scene never stay visible next
	/// to the chosen one.
	/// </summary>
	public void LevelSelection()
	{
		Level1.SetActive (false);
		Level2.SetActive (false);
		Level3.SetActive (false);
		Level4.SetActive (false);
		Level5.SetActive (false);
		Level6.SetActive (false);
		Level7.SetActive (false);
		Level8.SetActive (false);
		Level9.SetActive (false);
		Level10.SetActive (false);

		if (num == 1) {
			Level1.SetActive (true);
			Debug.Log ("Level-1");
		}
		if (num == 2) {
			Level2.SetActive (true);
			Debug.Log ("Level-2");
		}
		if (num == 3) {
			
			Level3.SetActive (true);
			Debug.Log ("Level-3");
		}
		if (num == 4) {
			Level4.SetActive (true);
			Debug.Log ("Level-4");
		}
		if (num == 5) {
			Level5.SetActive (true);
			Debug.Log ("Level-5");
		}
		if (num == 6) {
			Level6.SetActive (true);
			Debug.Log ("Level-6");
		}
		if (num == 7) {
			Level7.SetActive (true);
			Debug.Log ("Level-7");
		}
		if (num == 8) {
			Level8.SetActive (true);
			Debug.Log ("Level-8");
		}
		if (num == 9) {
			Level9.SetActive (true);
			Debug.Log ("Level-9");
		}
		if (num == 10) {
			Level10.SetActive (true);
			Debug.Log ("Level-10");
		}

	}
}
