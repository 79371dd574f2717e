// Stand-in for the Unity engine's objects and components (not the engine itself): only what the
// game's scripts, the start and the tests use. Scenes live in Engine.objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>Finds an active object of the current scene.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			var type = typeof(Component).Assembly.GetTypes().FirstOrDefault(t => t.Name == className && t.IsSubclassOf(typeof(Component)));
			if (type != null) return AddComponent(type);
			Debug.LogError("no component class named " + className);
			return null;
		}

		/// <summary>As the serializer does, null public GUIStyle fields get fresh styles.</summary>
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			foreach (var f in type.GetFields())
				if (f.FieldType == typeof(GUIStyle) && !f.IsStatic && f.GetValue(c) == null) f.SetValue(c, new GUIStyle());
			components.Add(c);
			return c;
		}

		public Component GetComponent(string className) { return components.FirstOrDefault(c => c.GetType().Name == className); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var c in components.ToList()) received |= Engine.Call(c, methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void Invoke(string methodName, float time) { Engine.Later(this, methodName, time, 0); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Later(this, methodName, time, repeatRate); }
		public void CancelInvoke(string methodName) { Engine.Cancel(this, methodName); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { Engine.Effect("sound " + clip.name); }
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUIText : Component
	{
		public string text = "";
	}

	/// <summary>pixelInset is in screen pixels from the top-left corner, as touches are.</summary>
	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;
		public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
	}
}
