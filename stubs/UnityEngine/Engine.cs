// A plain stand-in for the Unity engine, not the engine: Engine is the engine's own part, which the
// host (example/ or a test) calls to build a scene and run frames; the rest are the static parts of
// the API that the scripts in src/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float time;
		}

		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<GameObject> destroyed = new List<GameObject> ();
		// The host builds scene i here; a load of a scene past sceneCount is refused, as a scene
		// missing from the build is.
		public static Action<int> buildScene;
		public static int sceneCount = int.MaxValue;
		// The key the host holds down, and whether Application.Quit was called.
		public static KeyCode key;
		public static bool quit;
		internal static int load = -1;
		internal static bool keyDown;
		static KeyCode lastKey;
		static int frame;
		static float time;

		// Starts over on an empty scene 0, with the engine's state as at launch.
		public static void Reset ()
		{
			buildScene = null;
			Load (0);
			sceneCount = int.MaxValue;
			PlayerPrefs.prefs.Clear ();
			Time.timeScale = 1;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			key = lastKey = KeyCode.None;
			quit = false;
			frame = 0;
			time = 0;
		}

		// Drops the scene's objects and their coroutines, then has the host build scene level.
		public static void Load (int level)
		{
			foreach (var o in objects.ToList ())
				o.SetActive (false);
			objects.Clear ();
			routines.Clear ();
			destroyed.Clear ();
			load = -1;
			Application.loadedLevel = level;
			if (buildScene != null)
				buildScene (level);
		}

		// Runs frames of 0.02 s for that many seconds.
		public static void Run (float seconds)
		{
			for (int i = 0; i < seconds * 50; i++)
				Frame ();
		}

		// One frame of step seconds: Start, Update, coroutines, then the end of the frame.
		public static void Frame (float step = 0.02f)
		{
			keyDown = key != lastKey;
			lastKey = key;
			frame++;
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			var live = objects.Where (o => o.activeSelf).SelectMany (o => o.Behaviours ()).ToList ();
			foreach (var b in live)
				if (b.enabled && b.gameObject.activeSelf && !b.started) {
					b.started = true;
					b.Call ("Start");
				}
			foreach (var b in live)
				if (b.enabled && b.gameObject.activeSelf)
					b.Call ("Update");
			foreach (var r in routines.ToList ())
				if (frame >= r.frame && time >= r.time && routines.Remove (r))
					Step (r);
			foreach (var o in destroyed) {
				o.SetActive (false);
				objects.Remove (o);
			}
			destroyed.Clear ();
			if (load >= 0)
				Load (load);
		}

		// Runs the coroutine to its next yield: null waits a frame, WaitForSeconds scaled time.
		internal static void Step (Routine r)
		{
			if (!r.body.MoveNext ())
				return;
			var wait = r.body.Current as WaitForSeconds;
			r.frame = frame + 1;
			r.time = wait == null ? 0 : time + wait.seconds;
			routines.Add (r);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// The load takes effect at the end of the frame.
		public static void LoadLevel (int index)
		{
			if (index < Engine.sceneCount)
				Engine.load = index;
			else
				Debug.Log ("Scene " + index + " couldn't be loaded: it is not in the build");
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static bool GetKey (KeyCode key)
		{
			return Engine.key == key;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keyDown && Engine.key == key;
		}
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			prefs.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			prefs[key] = value;
		}

		public static bool HasKey (string key)
		{
			return prefs.ContainsKey (key);
		}

		public static void Save ()
		{
		}
	}

	public static class Debug {
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld {
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
			Debug.Log ("Activity indicator style " + style);
		}

		public static void StartActivityIndicator ()
		{
			Debug.Log ("Activity indicator started");
		}
	}
}
