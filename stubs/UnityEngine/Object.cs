// Stand-in for Unity 4's engine, not Unity itself: objects, components and scripts, with only the
// members that src/ calls. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Engine.destroyPending.Add(obj); }

		/// <summary>
		/// Only a GameObject is accepted here, and a component throws InvalidCastException, while
		/// Unity keeps that component's object. It is not checked that the object is a root.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		// A live copy with its components and children; references to the original's own parts point at the copy's.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<Object, Object>();
			// Only a GameObject can be cloned here, and the rotation is ignored; Unity also clones
			// a component and applies the rotation.
			GameObject copy = ((GameObject)original).Clone(null, copies);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			foreach (Component o in copies.Values.OfType<Component>())
				for (Type t = o.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(o) is Object v && copies.TryGetValue(v, out Object mapped))
							f.SetValue(o, mapped);
			foreach (Component c in copies.Values.OfType<Component>())
				if (c.gameObject.activeInHierarchy) c.Wake();
			return copy;
		}

		internal object Copy() { return MemberwiseClone(); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes. A script first activated here gets Awake and Start at the next
		/// frame, while Unity calls Awake and OnEnable inside SetActive.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy) c.Wake();
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		// Calls the method of that name on each component, public or not, with value or without it.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			// The options are ignored, so RequireReceiver raises no error when nothing receives
			// the message, unlike Unity.
			if (destroyed) throw new InvalidOperationException(name + " has been destroyed");
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName, value);
		}

		internal GameObject Clone(Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copies[this] = copy;
			copies[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component k = (Component)c.Copy();
				k.gameObject = copy;
				k.awake = k.started = false;
				copy.components.Add(k);
				copies[c] = k;
			}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Clone(copy.transform, copies);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awake, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			gameObject.SendMessage(methodName, value, options);
		}

		internal void Wake()
		{
			awake = true;
			Engine.Call(this, "Awake", null);
		}
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Engine.Schedule(this, routine, null);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, null, methodName, time);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
