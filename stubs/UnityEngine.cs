// Stand-in for the Unity engine, which can't be had here: game objects, components and their lifecycle in memory,
// with no rendering and no sound. Player.Frame(deltaTime) runs one frame, the part that the Unity player plays.
// AndroidJavaClass and AndroidJavaObject stand in for Android's Java side and the payment SDK behind it, a billing
// service: there is no store here, so every purchase answers unpaid and nothing is ever reported paid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		/// <summary>
		/// Destroys at once here and takes only GameObjects; Unity waits until the frame ends and
		/// also accepts components.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			gameObject.transform.SetParent(null);
			gameObject.Kill();
		}

		/// <summary>
		/// Does nothing here; Unity keeps the object through scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			// Resources.Load builds a new tree from the prefab at each call: that tree is the copy to place.
			GameObject gameObject = (GameObject)original;
			gameObject.transform.SetParent(parent);
			gameObject.SetActive(value: true);
			return gameObject;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		private bool active = true;

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get
			{
				return active;
			}
		}

		public bool activeInHierarchy
		{
			get
			{
				return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
			}
		}

		public GameObject()
			: this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			base.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour && activeInHierarchy)
			{
				behaviour.Wake();
			}
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Only Awake runs here on activation; Unity also sends OnEnable and OnDisable.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (activeInHierarchy)
			{
				Wake();
			}
		}

		private void Wake()
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				behaviour.Wake();
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.active)
				{
					child.gameObject.Wake();
				}
			}
		}

		internal void Kill()
		{
			destroyed = true;
			all.Remove(this);
			foreach (Component component in components)
			{
				component.destroyed = true;
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Kill();
			}
		}

		public static GameObject Find(string name)
		{
			string[] path = name.Split('/', 2);
			foreach (GameObject root in all.Where((GameObject gameObject) => gameObject.transform.parent == null && gameObject.active && gameObject.name == path[0]))
			{
				Transform found = (path.Length == 1) ? root.transform : root.transform.Find(path[1]);
				if (found != null && found.gameObject.activeInHierarchy)
				{
					return found.gameObject;
				}
			}
			return null;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				behaviour.Send(methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get
			{
				return gameObject.transform;
			}
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;

		public Quaternion localRotation;

		public Transform parent { get; private set; }

		public int childCount
		{
			get
			{
				return children.Count;
			}
		}

		public void SetParent(Transform p)
		{
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform Find(string n)
		{
			Transform found = this;
			foreach (string part in n.Split('/'))
			{
				found = found?.children.FirstOrDefault((Transform child) => child.gameObject.name == part);
			}
			return found;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;

		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Send("Awake");
			}
		}

		// Unity finds the messages that a script answers by name, private ones too.
		internal void Send(string methodName, params object[] args)
		{
			// Exceptions thrown inside a message reach the caller here; Unity logs them and
			// carries on.
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Player
	{
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
				{
					if (!behaviour.destroyed && gameObject.activeInHierarchy)
					{
						if (!behaviour.started)
						{
							behaviour.started = true;
							behaviour.Send("Start");
						}
						behaviour.Send("Update");
					}
				}
			}
		}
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
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion
			{
				eulerAngles = new Vector3(x, y, z)
			};
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only; Unity writes them to disk, so they outlive the process.
		/// </summary>
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return ints.GetValueOrDefault(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		/// <summary>
		/// Always false here; Unity answers true in the frame the button is pressed.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return false;
		}
	}

	public static class Application
	{
		/// <summary>
		/// A fresh temporary folder for each run, so saved data never carries over to the next run,
		/// unlike Unity's fixed folder per app.
		/// </summary>
		public static readonly string persistentDataPath = Directory.CreateTempSubdirectory().FullName;
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null)
			{
				return null;
			}
			if (file.EndsWith(".prefab"))
			{
				return Prefab(Path.GetFileName(path), File.ReadAllLines(file));
			}
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = Path.GetFileName(path);
			if (asset is TextAsset textAsset)
			{
				textAsset.text = File.ReadAllText(file);
			}
			return asset;
		}

		// A prefab is one line an object: PATH COMPONENT... FIELD=PATH..., "." being the root; a field takes the
		// object at its PATH once all are built, as Unity's inspector sets it. The tree waits inactive for Instantiate.
		private static GameObject Prefab(string name, string[] lines)
		{
			GameObject root = new GameObject(name);
			root.SetActive(value: false);
			List<Action> fields = new List<Action>();
			foreach (string line in lines)
			{
				string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				GameObject gameObject = root;
				if (words[0] != ".")
				{
					gameObject = new GameObject(Path.GetFileName(words[0]));
					gameObject.transform.SetParent(Find(root, Path.GetDirectoryName(words[0])));
				}
				Component component = null;
				foreach (string word in words.Skip(1))
				{
					string[] field = word.Split('=');
					Component target = component;
					if (field.Length == 1)
					{
						component = gameObject.AddComponent(typeof(Resources).Assembly.GetType(word));
					}
					else
					{
						fields.Add(delegate
						{
							target.GetType().GetField(field[0]).SetValue(target, Find(root, field[1]));
						});
					}
				}
			}
			foreach (Action field in fields)
			{
				field();
			}
			return root;
		}

		private static Transform Find(GameObject root, string path)
		{
			return (path == "." || path == string.Empty) ? root.transform : root.transform.Find(path);
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// Plays nothing here.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class AndroidJavaClass
	{
		public AndroidJavaClass(string className)
		{
		}

		public T CallStatic<T>(string methodName)
		{
			// Ignores the class and the method name and returns a fresh object; Unity calls the
			// Java method.
			return (T)(object)new AndroidJavaObject();
		}
	}

	public class AndroidJavaObject
	{
		// The SDK answers Unity through a message to the object that stands for the payment.
		public void Call(string methodName, params object[] args)
		{
			if (methodName == "Buyproduct")
			{
				GameObject.Find("HuaweiPay").SendMessage("payFail", "没有应用商店，未付款");
			}
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		private List<UnityAction> calls = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			calls.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in calls.ToArray())
			{
				call();
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Button : Component
	{
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}
}
