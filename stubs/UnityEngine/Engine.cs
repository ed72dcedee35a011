// Stand-in for the Unity engine: the scene, components, messages, prefabs and PlayerPrefs that the
// game's scripts call. Unity itself can't run here; the host in example/ plays the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Only the name, with (Clone) added, and the tag are copied: no components or children.
		/// Unity, by contrast, clones the whole object.
		/// </summary>
		public static Object Instantiate(Object original) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			return copy;
		}

		/// <summary>
		/// Removal is immediate and takes every object whose parent chain reaches this one, unlike
		/// Unity, which destroys at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			Transform root = ((GameObject)obj).transform;
			GameObject.live.RemoveAll(g => {
				for (Transform t = g.transform; t != null; t = t.parent)
					if (t == root) return true;
				return false;
			});
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component {
		public Transform parent { get; set; }
		public Transform root { get { return parent == null ? this : parent.root; } }
	}

	public class GameObject : Object {
		// The live scene, in the order the objects were made.
		internal static readonly List<GameObject> live = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene) {
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) live.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class {
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		/// <summary>Calls the method, public or not, on each component that has it.</summary>
		public void SendMessage(string methodName, object value = null) {
			// A method that no component has is skipped silently here. Unity, by default, logs an
			// error when nothing receives the message.
			foreach (Component c in components.ToArray()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null) continue;
				ParameterInfo[] ps = m.GetParameters();
				m.Invoke(c, ps.Length == 0 ? null : new[] { Convert.ChangeType(value, ps[0].ParameterType) });
			}
		}

		/// <summary>
		/// Inactive objects are found too, unlike Unity's Find, which returns only active ones.
		/// </summary>
		public static GameObject Find(string name) { return live.Find(g => g.name == name); }

		public static GameObject FindGameObjectWithTag(string tag) { return live.Find(g => g.tag == tag); }
	}

	public static class Resources {
		// Prefabs are engine assets that are not written here: each loads as a blank placeholder.
		public static Object Load(string path) {
			return new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) {
			return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static string GetString(string key, string defaultValue = "") {
			return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetString(string key, string value) { values[key] = value; }

		/// <summary>
		/// Nothing is written to disk here, so values last only as long as the process.
		/// </summary>
		public static void Save() { }

		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application {
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Matrix4x4 {
		public float m00, m11, m22, m33;
		public static Matrix4x4 Scale(Vector3 v) { return new Matrix4x4 { m00 = v.x, m11 = v.y, m22 = v.z, m33 = 1 }; }
	}

	public static class GUI {
		public static Matrix4x4 matrix;
	}

	public static class GUILayout {
		/// <summary>The label of the button the host presses in this frame, or null.</summary>
		public static string pressed;

		public static bool Button(string text) { return text.Trim() == pressed; }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight }

	public class AudioClip : Object { }

	public class Material : Object { }
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(string sceneName) { System.Console.WriteLine("LoadScene " + sceneName); }
	}
}
