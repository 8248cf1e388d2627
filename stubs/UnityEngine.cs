// A plain stand-in for the Unity engine, which can't run here: not Unity, only the types and members
// that the game's scripts use. Engine does the player's part: it loads the scene built in code and
// calls the scripts' Awake, Start and Update by name, as Unity does. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static bool loaded;
		static HashSet<Component> started = new HashSet<Component>();

		public static void Clear()
		{
			scene.Clear();
			started.Clear();
			loaded = false;
		}

		// Every Awake of the scene before any Start
		public static void Load()
		{
			foreach (Component component in Components())
				Send(component, "Awake");
			loaded = true;
		}

		// Start for each component that has not started, then Update; a component added meanwhile waits for the next frame
		public static void Frame()
		{
			List<Component> components = Components();
			foreach (Component component in components)
				if (started.Add(component))
					Send(component, "Start");
			foreach (Component component in components)
				Send(component, "Update");
		}

		static List<Component> Components()
		{
			List<Component> components = new List<Component>();
			foreach (GameObject gameObject in scene)
				components.AddRange(gameObject.components);
			return components;
		}

		internal static void Send(Component component, string message)
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class GameObject
	{
		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(gameObject => gameObject.name == name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			return AddComponent(Type.GetType(className));
		}

		Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (Engine.loaded)
				Engine.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(string className)
		{
			return GetComponent(Type.GetType(className));
		}

		Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	// No parents here, so the local position is the position
	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 up = new Vector3(0, 1, 0);

		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public void Set(float newX, float newY, float newZ)
		{
			x = newX;
			y = newY;
			z = newZ;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public Vector3 normalized
		{
			// A zero vector gives NaN components here, unlike Unity, which returns the zero vector
			// when the magnitude is too small.
			get { return this * (1 / magnitude); }
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
	}

	public struct Color
	{
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask)
		{
			return mask.value;
		}

		public static implicit operator LayerMask(int value)
		{
			return new LayerMask { value = value };
		}
	}

	public class TextAsset
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; private set; }
	}

	public class Texture
	{
	}

	public class AudioClip
	{
	}

	public class AudioSource : Behaviour
	{
	}

	public class TextMesh : Component
	{
	}

	public class GUIText : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Returns the first camera in the scene regardless of tag, unlike Unity, which looks for
		/// an enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in Engine.scene)
				{
					Camera camera = gameObject.GetComponent<Camera>();
					if (camera != null)
						return camera;
				}
				return null;
			}
		}
	}

	public class Mesh
	{
		public Vector3[] vertices;
		public Vector2[] uv;
		public int[] triangles;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class MeshRenderer : Component
	{
		public Material material = new Material();
	}

	public enum ScreenOrientation
	{
		Unknown,
		Portrait,
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
		public static ScreenOrientation orientation;
	}

	// Held for the run only
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Does nothing and returns nothing, unlike Unity, which unloads unreferenced assets and
		/// returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum iPhoneGeneration
	{
		iPhone4,
	}
}
