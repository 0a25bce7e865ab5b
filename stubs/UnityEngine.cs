// Stand-in for the Unity engine (UnityEngine, Unity 5 API), which cannot be had here. It holds the
// members that the game's scripts call, written from those calls, with Unity's names. There is no
// renderer, no audio, no physics step and no browser: contacts are delivered by the host, a ray
// meets sphere colliders only, and an opened address is printed and kept. The frame loop and level
// loading, which the engine runs, are in EngineHost.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Removes the object from the scene at the end of the frame in which t scaled seconds have
		/// passed.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f)
		{
			EngineHost.destroys [(GameObject)obj] = Time.time + t;
		}

		/// <summary>
		/// Copies the object with its components and their fields. References to the original or to
		/// its components point to the copy's own.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			copy.SetActive (source.activeSelf);
			var copies = new Dictionary<object, object> { { source, copy }, { source.transform, copy.transform } };
			// The first component is the Transform, which the copy has of its own.
			foreach (Component component in source.components.Skip (1))
				copies [component] = copy.AddComponent (component.GetType ());
			foreach (Component component in source.components.Skip (1))
				for (Type type = component.GetType (); type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue (copies [component], CopyOf (field.GetValue (component), copies));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static object CopyOf (object value, Dictionary<object, object> copies)
		{
			if (value is Dictionary<string, bool> parameters)
				return new Dictionary<string, bool> (parameters);
			if (value is Object[] array) {
				Object[] items = (Object[])array.Clone ();
				for (int i = 0; i < items.Length; i++)
					items [i] = (Object)CopyOf (items [i], copies);
				return items;
			}
			object copy;
			return value != null && copies.TryGetValue (value, out copy) ? copy : value;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed;
		bool active = true;

		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			EngineHost.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type componentType)
		{
			Component component = (Component)Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Calls the method of that name, public or private, on every component of an active object.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			if (active)
				foreach (Component component in components.ToArray ())
					EngineHost.Call (component, methodName, value);
		}

		public static GameObject Find (string name)
		{
			return EngineHost.objects.FirstOrDefault (o => o.active && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return EngineHost.objects.FirstOrDefault (o => o.active && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName, object value = null)
		{
			gameObject.SendMessage (methodName, value);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate (Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler (eulerAngles);
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>
		/// The frame's seconds times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }

		/// <summary>
		/// Scaled seconds since the engine started.
		/// </summary>
		public static float time { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		/// <summary>
		/// From min up to max, max excluded; min when max is not above it.
		/// </summary>
		public static int Range (int min, int max)
		{
			return max <= min ? min : generator.Next (min, max);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		/// <summary>
		/// Draws nothing: there is no renderer.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> parameters = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			parameters [name] = value;
		}

		public bool GetBool (string name)
		{
			bool value;
			return parameters.TryGetValue (name, out value) && value;
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool Play (string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	public class AnimationClip : Object
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce (Vector3 force)
		{
			velocity = velocity + force;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		public readonly Collider collider;

		public Collision (Collider collider)
		{
			this.collider = collider;
		}

		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest sphere collider of an active object that the ray enters within maxDistance.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			Vector3 along = direction.normalized;
			foreach (GameObject o in EngineHost.objects.Where (o => o.activeSelf))
				foreach (SphereCollider sphere in o.components.OfType<SphereCollider> ()) {
					Vector3 toCenter = sphere.transform.position - origin;
					float middle = Vector3.Dot (toCenter, along);
					float halfChord = sphere.radius * sphere.radius - (toCenter.sqrMagnitude - middle * middle);
					float entry = middle - (float)Math.Sqrt (halfChord);
					if (halfChord >= 0 && entry >= 0 && entry <= hitInfo.distance) {
						hitInfo.collider = sphere;
						hitInfo.distance = entry;
					}
				}
			if (hitInfo.collider == null)
				hitInfo.distance = 0;
			return hitInfo.collider != null;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The last address that OpenURL was given.
		/// </summary>
		public static string openedURL { get; internal set; }

		/// <summary>
		/// Unloads the scene's objects and builds the level that the host registered under that
		/// name.
		/// </summary>
		public static void LoadLevel (string name)
		{
			LoadLevel (EngineHost.levels.FindIndex (level => level.name == name));
		}

		public static void LoadLevel (int index)
		{
			EngineHost.Load (index);
		}

		public static void OpenURL (string url)
		{
			openedURL = url;
			Debug.Log ("OpenURL: " + url);
		}
	}
}
