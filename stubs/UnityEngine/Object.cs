// Stand-in for Unity's engine: objects, components and the scene they live in. No rendering.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool m_destroyed;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only GameObjects can be copied here, while Unity's Instantiate takes any Object.
			// Components are copied field by field, so reference fields are shared with the
			// original rather than duplicated as Unity does.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.m_components) {
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b)
					b.m_started = false;
				copy.m_components.Add (clone);
			}
			foreach (Component c in copy.m_components)
				Engine.Send (c, "Awake");
			return copy;
		}

		public static void Destroy (Object obj)
		{
			Engine.s_removals.Add (obj);
		}

		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.m_destroyed;
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted here, while Unity throws when a tag that is not defined is
		/// assigned.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform = new Transform ();
		internal readonly List<Component> m_components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform.gameObject = this;
			Engine.Scene.Add (this);
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			m_components.Add (c);
			Engine.Send (c, "Awake");
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			// Transform is kept outside m_components, so GetComponent<Transform> gives null in
			// this version. Unity returns the object's transform.
			foreach (Component c in m_components)
				if (c is T found)
					return found;
			return null;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// A tag that is not defined simply matches nothing here and gives null, whereas Unity
			// throws.
			return Engine.Scene.Find (g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.Scene.FindAll (g => g.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		// No object has children here: the object itself is searched.
		public T GetComponentInChildren<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		// The scripts translate unrotated objects only, so the move is not turned by the rotation.
		public void Translate (Vector3 translation)
		{
			position = new Vector3 (position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_started;

		public void StartCoroutine (string methodName)
		{
			Engine.Resume (this, (System.Collections.IEnumerator)Engine.Method (this, methodName).Invoke (this, null));
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
