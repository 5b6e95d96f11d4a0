// A stand-in for the Unity engine: the members that the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates enough of the engine to run the game scripts in tests; unlike Unity, sounds and
	/// vibration are printed, not played.
	/// </summary>
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Unity copies the original with all its components; this stub builds a bare object
			// with only the name, tag, position and rotation.
			GameObject copy = new GameObject();
			copy.name = original.name + "(Clone)";
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.scene.Add(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// Removes the object at once, whereas Unity destroys it only after the current update
			// loop.
			Engine.scene.Remove((GameObject)obj);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.After(null, t, () => Destroy(obj));
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			foreach(System.Reflection.FieldInfo field in componentType.GetFields()) {
				if(field.FieldType.IsSubclassOf(typeof(Object)) && field.GetValue(component) == null) {
					Object placeholder = (Object)Activator.CreateInstance(field.FieldType);
					placeholder.name = field.Name;
					field.SetValue(component, placeholder);
				}
			}
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.After(gameObject, time, () => {
				Engine.Send(this, methodName);
				InvokeRepeating(methodName, repeatRate, repeatRate);
			});
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class SphereCollider : Collider
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound " + clip.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion
	{
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForSecondsRealtime : WaitForSeconds
	{
		public WaitForSecondsRealtime(float seconds) : base(seconds)
		{
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Console.WriteLine("vibrate");
		}
	}
}
