// Stand-in for Unity 4's engine, not Unity itself: the components that src/ uses, as plain values.
// Nothing is drawn or simulated; AudioSource prints and remembers what it plays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color(1, 1, 1);
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
	}

	public class Animator : Component
	{
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;
		public readonly List<string> played = new List<string>();

		public void Play()
		{
			isPlaying = true;
			Sound(clip);
		}

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip) { Sound(clip); }

		/// <summary>
		/// The volume scale is ignored here, while Unity plays the clip at that scale.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) { Sound(clip); }

		private void Sound(AudioClip clip)
		{
			played.Add(clip.name);
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class Collider : Component { }

	public class Collider2D : Component { }

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		/// <summary>
		/// The position is ignored and an empty ray comes back, while Unity casts a ray from the
		/// camera through that screen point.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
	}

	public struct Ray { }

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The ray from the mouse hits the collider of the object that was last clicked.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			GameObject target = Input.target;
			hitInfo = new RaycastHit();
			if (target == null || !target.activeInHierarchy) return false;
			hitInfo.collider = target.GetComponent<Collider>();
			return hitInfo.collider != null;
		}
	}
}
