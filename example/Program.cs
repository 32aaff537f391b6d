// The host: it does the engine's part for the scripts in src/ on the stand-in in stubs/. It builds
// scene 0 (the menu) and scene 1 (a level), runs frames, presses the buttons and sends the contacts
// that a player would cause, and prints each step (lines with ">"; the others are the scripts' logs).
using System;
using System.Linq;
using UnityEngine;

class Program {
	static MainMenu mainMenu;
	static Levels levels;
	static GameObject[] levelRoots;
	static Gameplaymenu gameplay;
	static GameObject bus, finishLine, complete;

	/// <summary>
	/// Reset comes first because it empties buildScene and sets sceneCount back to int.MaxValue;
	/// both are set after it, and Load (0) then builds the menu through Build.
	/// </summary>
	static void Main ()
	{
		Engine.Reset ();
		Engine.sceneCount = 2;
		Engine.buildScene = Build;
		Engine.Load (0);
		Step ("scene 0: loading panel shown " + mainMenu.Loading.activeSelf + ", main panel shown " + mainMenu.MainPanel.activeSelf);
		// Runs 0.02 s frames until just past the 5 s that the loading panel stays up.
		Engine.Run (5.1f);
		Step ("after 5 s: loading panel shown " + mainMenu.Loading.activeSelf + ", main panel shown " + mainMenu.MainPanel.activeSelf);
		mainMenu.Play ();
		Step ("Play: level selection shown " + mainMenu.levelSelectionPanel.activeSelf);
		levels.Level1 ();
		// The load that Level1 asks for happens at the end of the first frame; the frames after it
		// run Start on the new scene's scripts.
		Engine.Run (0.1f);
		Step ("Level1: scene " + Application.loadedLevel + ", level shown " + Shown ());
		bus.SendMessage ("OnCollisionEnter", new Collision (finishLine));
		Step ("the bus touches the \"Finished\" object: complete panel shown " + complete.activeSelf);
		// The complete panel shows about 1 s after the contact.
		Engine.Run (1.1f);
		Step ("1 s later: complete panel shown " + complete.activeSelf + ", LevelsCleared " + PlayerPrefs.GetInt ("LevelsCleared"));
		gameplay.Next ();
		Engine.Run (0.1f);
		Step ("Next: scene " + Application.loadedLevel + ", level shown " + Shown ());
		gameplay.menu ();
		Engine.Run (0.1f);
		Step ("menu: scene " + Application.loadedLevel + ", first lock image hidden " + !levels.lockImages[0].activeSelf + ", second hidden " + !levels.lockImages[1].activeSelf);
	}

	static void Step (string text)
	{
		Console.WriteLine ("> " + text);
	}

	static string Shown ()
	{
		return string.Join (", ", levelRoots.Where (r => r.activeSelf).Select (r => r.name));
	}

	/// <summary>
	/// Engine.Load calls this after dropping the old scene; it puts the new scene's scripts and
	/// panels in the static fields, so Main and Shown read the fresh scene after each load.
	/// </summary>
	static void Build (int level)
	{
		if (level == 0) {
			mainMenu = Scripted<MainMenu> ("Main menu");
			mainMenu.Loading = new GameObject ("Loading panel");
			mainMenu.MainPanel = Hidden ("Main panel");
			mainMenu.levelSelectionPanel = Hidden ("Level selection panel");
			mainMenu.Exit = Hidden ("Exit panel");
			mainMenu.Soundn = new GameObject ("Sound on icon");
			mainMenu.Soundf = Hidden ("Sound off icon");
			levels = Scripted<Levels> ("Levels");
			// Nine locks, Lock 2 to Lock 10, one for each level after the first.
			levels.lockImages = Enumerable.Range (2, 9).Select (i => new GameObject ("Lock " + i)).ToArray ();
		} else {
			var selection = Scripted<LevelsSelection> ("Level selection");
			levelRoots = Enumerable.Range (1, 10).Select (i => new GameObject ("Level " + i)).ToArray ();
			// Start runs only in the next Engine.Frame, so setting the fields after AddComponent
			// is early enough.
			for (int i = 0; i < 10; i++)
				typeof (LevelsSelection).GetField ("Level" + (i + 1)).SetValue (selection, levelRoots[i]);
			gameplay = Scripted<Gameplaymenu> ("Gameplay menu");
			gameplay.pause = Hidden ("Pause panel");
			// The local bus hides the static field, hence Program.bus below.
			var bus = Scripted<completeandfail> ("Bus");
			Program.bus = bus.gameObject;
			bus.lcomplete = complete = Hidden ("Complete panel");
			bus.levelfail = Hidden ("Fail panel");
			finishLine = new GameObject ("Finish line") { tag = "Finished" };
		}
	}

	// An object with the script and the AudioSource that plays its clicks.
	static T Scripted<T> (string name) where T : Component, new()
	{
		// The AudioSource goes on first so that it is already there when AddComponent<T> runs the
		// script's Awake and OnEnable.
		var o = new GameObject (name);
		o.AddComponent<AudioSource> ();
		return o.AddComponent<T> ();
	}

	static GameObject Hidden (string name)
	{
		var o = new GameObject (name);
		o.SetActive (false);
		return o;
	}
}
