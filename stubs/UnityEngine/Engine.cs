// Stands in for the Unity engine: its own part, which runs the frames of the scene and delivers clicks.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(IEnumerator routine, float resumeAt)> routines = new List<(IEnumerator, float)>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static float clock;

		/// <summary>One frame: the pending Starts, then the Updates, then the coroutines whose wait is over.</summary>
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			clock += deltaTime;
			foreach (MonoBehaviour behaviour in Running())
				if (IsRunning(behaviour) && started.Add(behaviour)) Call(behaviour, "Start");
			foreach (MonoBehaviour behaviour in Running())
				if (IsRunning(behaviour) && started.Contains(behaviour)) Call(behaviour, "Update");
			foreach (var waiting in routines.ToArray()) {
				if (waiting.resumeAt > clock + 1e-4f) continue;
				routines.Remove(waiting);
				StartCoroutine(waiting.routine);
			}
		}

		/// <summary>A click on target: OnMouseDown on its MonoBehaviours, when it is active and has an enabled collider.</summary>
		public static bool Click(GameObject target) {
			Collider collider = target.GetComponent<Collider>();
			if (!target.activeInHierarchy || collider == null || !collider.enabled) return false;
			foreach (Component component in target.components.ToArray())
				if (component is MonoBehaviour behaviour) Call(behaviour, "OnMouseDown");
			return true;
		}

		/// <summary>An empty scene and clock, for tests.</summary>
		public static void Reset() {
			objects.Clear();
			routines.Clear();
			started.Clear();
			clock = 0;
			Time.deltaTime = 0;
		}

		internal static void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((routine, clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static List<MonoBehaviour> Running() {
			List<MonoBehaviour> running = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
				foreach (Component component in gameObject.components)
					if (component is MonoBehaviour behaviour) running.Add(behaviour);
			return running;
		}

		static bool IsRunning(MonoBehaviour behaviour) {
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static void Call(MonoBehaviour behaviour, string method) {
			behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}
	}
}
