// Stand-in for the Unity engine: what the game's scripts show. Nothing is drawn; a texture or
// sprite is a named placeholder.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture (string name)
		{
			this.name = name;
		}
	}

	public class Sprite : Object
	{
		public Sprite (string name)
		{
			this.name = name;
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// The position is a fraction of the screen; the inset is an offset from it and a size, in
		/// pixels.
		/// </summary>
		public Rect GetScreenRect ()
		{
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y,
				pixelInset.width, pixelInset.height);
		}

		public bool HitTest (Vector3 screenPosition)
		{
			Rect rect = GetScreenRect();
			return screenPosition.x >= rect.x && screenPosition.x < rect.x + rect.width
				&& screenPosition.y >= rect.y && screenPosition.y < rect.y + rect.height;
		}
	}

	/// <summary>
	/// An orthographic camera.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float aspect = (float)Screen.width / Screen.height;

		/// <summary>
		/// The enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject obj in Engine.objects) {
					Camera camera = obj.GetComponent<Camera>();
					if (obj.tag == "MainCamera" && obj.activeInHierarchy && camera != null && camera.enabled)
						return camera;
				}
				return null;
			}
		}

		public Vector3 ViewportToWorldPoint (Vector3 position)
		{
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x - 0.5f) * 2f * orthographicSize * aspect,
				centre.y + (position.y - 0.5f) * 2f * orthographicSize, centre.z + position.z);
		}
	}

	/// <summary>
	/// Keeps the parameters that the scripts set; it plays no clips. A clip's animation event, if the
	/// scene gives one, is sent to the object's scripts eventDelay seconds after the object wakes.
	/// </summary>
	public class Animator : Behaviour
	{
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public string eventName;
		public float eventDelay;

		public void SetBool (string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool (string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}

		internal override void OnCopied ()
		{
			bools = new Dictionary<string, bool>(bools);
		}

		internal override void OnWake ()
		{
			if (eventName != null)
				Engine.StartCoroutine(this, ClipEvent());
		}

		IEnumerator ClipEvent ()
		{
			yield return new WaitForSeconds(eventDelay);
			Engine.SendToObject(gameObject, eventName);
		}
	}
}
