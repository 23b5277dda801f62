// Stand-in for the Unity engine: objects, components and scripts, as the game's scripts use them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		internal virtual bool destroyed { get; set; }

		public static Object Instantiate (Object original)
		{
			// Only a GameObject can be copied, with identity rotation; Unity also copies a single
			// component and keeps the original's rotation.
			return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);
		}

		/// <summary>
		/// Copies the object and its components. A field that points at the original or one of its
		/// components points at the copy's own, as inside a Unity prefab. The copy is active and wakes
		/// at once.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.transform.position = position;
			for (int i = 1; i < source.components.Count; i++) {
				// A shallow copy, so reference fields, private ones too, point at the same
				// objects; Unity copies only serialized fields and duplicates their lists.
				Component component = (Component)source.components[i].MemberwiseClone();
				component.gameObject = copy;
				component.awoken = false;
				component.started = false;
				component.OnCopied();
				copy.components.Add(component);
			}
			foreach (Component component in copy.components) {
				for (System.Type type = component.GetType(); type != typeof(Component); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = field.GetValue(component);
						if (value == (object)source)
							field.SetValue(component, copy);
						else if (value is Component && ((Component)value).gameObject == source)
							field.SetValue(component, copy.components[source.components.IndexOf((Component)value)]);
					}
				}
			}
			Engine.WakeAll();
			return copy;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			// Only a GameObject is taken; Unity's Destroy also removes a single component.
			Engine.destroying.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>
		/// As in Unity, a destroyed object equals null.
		/// </summary>
		public static bool operator == (Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed;
			bool bGone = (object)b == null || b.destroyed;
			if (aGone || bGone)
				return aGone && bGone;
			return (object)a == (object)b;
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// No OnEnable or OnDisable is sent here, unlike Unity.
			active = value;
			Engine.WakeAll();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
				Engine.Wake(component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components) {
				if (component is T)
					return (T)component;
			}
			return null;
		}

		/// <summary>
		/// The first active object of that name.
		/// </summary>
		public static GameObject Find (string name)
		{
			// Names are matched whole, with no path through parents as Unity allows.
			foreach (GameObject obj in Engine.objects) {
				if (obj.name == name && obj.activeInHierarchy)
					return obj;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken;
		internal bool started;

		internal override bool destroyed { get { return gameObject.destroyed; } }

		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual void OnCopied ()
		{
		}

		internal virtual void OnWake ()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public static void print (object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Transform parent { get; set; }
		public Vector3 right { get { return new Vector3(1f, 0f, 0f); } }

		/// <summary>
		/// Nothing here rotates, so a move along the object's own axes is a move in the world.
		/// </summary>
		public void Translate (Vector3 translation)
		{
			position = position + translation;
		}
	}
}
