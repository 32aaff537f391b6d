// A plain stand-in for the Unity engine, not the engine: the objects and components that the
// scripts in src/ use, doing what the engine does with them. Engine.cs runs the frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		// The object leaves the scene at the end of the frame.
		public static void Destroy (GameObject obj)
		{
			Engine.destroyed.Add (obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool CompareTag (string tag)
		{
			return this.tag == tag;
		}

		// Deactivating stops the coroutines of the object's behaviours for good.
		public void SetActive (bool value)
		{
			if (active == value)
				return;
			active = value;
			if (!value)
				Engine.routines.RemoveAll (r => r.owner.gameObject == this);
			foreach (var b in Behaviours ())
				if (b.enabled)
					b.Call (value ? "OnEnable" : "OnDisable");
		}

		// Field initializers run here, then Awake, then OnEnable when the object is active.
		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T ();
			c.gameObject = this;
			components.Add (c);
			var b = c as MonoBehaviour;
			if (b != null) {
				b.Call ("Awake");
				if (active)
					b.Call ("OnEnable");
			}
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (var c in components)
				if (c is T t)
					return t;
			return default (T);
		}

		// Calls the method on each behaviour of the object that has it.
		public void SendMessage (string methodName, object value)
		{
			foreach (var b in Behaviours ())
				b.Call (methodName, value);
		}

		internal List<MonoBehaviour> Behaviours ()
		{
			return components.OfType<MonoBehaviour> ().ToList ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = new Vector3 (eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal bool started;

		// Runs the coroutine at once up to its first yield; Engine resumes it in later frames.
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Step (new Engine.Routine { owner = this, body = routine });
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)GetType ().GetMethod (methodName, Any).Invoke (this, null));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		internal void Call (string method, params object[] args)
		{
			var m = GetType ().GetMethod (method, Any);
			if (m != null)
				m.Invoke (this, args);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
