using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts each test on an empty scene with fresh engine state, and keeps what the scripts log.
public abstract class EngineTest {
	protected readonly StringWriter log = new StringWriter ();
	int loaded;

	protected EngineTest ()
	{
		Engine.Reset ();
		Engine.buildScene = i => loaded = i;
		Console.SetOut (log);
	}

	// Presses the button and runs the frame: the scene loaded at its end, or -1.
	protected int Press (Action button)
	{
		loaded = -1;
		button ();
		Engine.Frame ();
		return loaded;
	}

	protected static void Shown (params GameObject[] objects)
	{
		Assert.All (objects, o => Assert.True (o.activeSelf, o.name));
	}

	protected static void Hidden (params GameObject[] objects)
	{
		Assert.All (objects, o => Assert.False (o.activeSelf, o.name));
	}

	// Fills the script's fields prefix1 to prefixN, as a scene does.
	protected static T[] Wire<T> (object script, string prefix, int n, Func<string, T> make)
	{
		return Enumerable.Range (1, n).Select (i => {
			var value = make (prefix + i);
			script.GetType ().GetField (prefix + i).SetValue (script, value);
			return value;
		}).ToArray ();
	}

	// An object with the script and the AudioSource that plays its clicks.
	protected static T Scripted<T> (string name = "scripted") where T : Component, new()
	{
		var o = new GameObject (name);
		o.AddComponent<AudioSource> ();
		return o.AddComponent<T> ();
	}

	protected static GameObject Obj (string name, bool active = true)
	{
		var o = new GameObject (name);
		o.SetActive (active);
		return o;
	}

	protected static GameObject Tagged (string tag)
	{
		return new GameObject (tag) { tag = tag };
	}

	protected static GameObject Trigger (Component who, string tag)
	{
		var other = Tagged (tag);
		who.gameObject.SendMessage ("OnTriggerEnter", other.AddComponent<Collider> ());
		return other;
	}

	protected static void Contact (Component who, string tag)
	{
		who.gameObject.SendMessage ("OnCollisionEnter", new Collision (Tagged (tag)));
	}

	protected static RCCCarControllerV2 Car (string name)
	{
		return new GameObject (name).AddComponent<RCCCarControllerV2> ();
	}
}
