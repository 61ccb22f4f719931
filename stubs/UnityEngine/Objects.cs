// Stands in for the Unity engine: the scene's objects and components. Nothing is drawn and there is no physics.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>A new object in the scene, named after the original with "(Clone)", at that position and rotation.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Makes an empty object with only a Transform, unlike Unity, which copies the
			// original's components and children.
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(System.Type componentType) {
			Component component = (Component)System.Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class {
			foreach (Component component in components)
				if (component is T found) return found;
			return null;
		}

		/// <summary>The first object of that name active in the hierarchy, or null.</summary>
		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>
		/// Position here is the world position and never follows the parent, unlike Unity, where
		/// moving a parent moves its children.
		/// </summary>
		public Transform parent;

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class Animation : Behaviour {
		string clip;

		public void Play(string animation) { clip = animation; }
		/// <summary>
		/// Stays true until another clip is played, unlike Unity, where it turns false once a clip
		/// that does not loop ends.
		/// </summary>
		public bool IsPlaying(string animation) { return clip == animation; }
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	/// <summary>A plain component: there is no physics.</summary>
	public class Rigidbody : Component { }

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		/// <summary>An int from min to max, max excluded.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Debug {
		public static void Log(object message) { System.Console.Error.WriteLine(message); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = string.Empty;
	}
}
