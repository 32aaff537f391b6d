// A plain stand-in for the Unity engine, not the engine: sound, animation, vectors and physics
// contacts as far as the scripts in src/ use them. Nothing is heard or drawn.
using System;

namespace UnityEngine {

	public class AudioClip : Object {
		public AudioClip (string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Debug.Log ("PlayClipAtPoint " + clip.name + " at " + position);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
		public static bool pause;
	}

	public class AnimationClip : Object {
	}

	public class Animation : Behaviour {
		string playing;

		public void Play (string animation)
		{
			Debug.Log ("Animation plays " + animation);
			playing = animation;
		}

		public bool IsPlaying (string animation)
		{
			return playing == animation;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		// Moves at most maxDistanceDelta toward target, and stops on it.
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)Math.Sqrt (dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			float f = maxDistanceDelta / distance;
			return new Vector3 (current.x + dx * f, current.y + dy * f, current.z + dz * f);
		}

		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject { get; private set; }

		public Collision (GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}
}

namespace UnityEngine.UI {
}

namespace UnityEngine.SceneManagement {
}
