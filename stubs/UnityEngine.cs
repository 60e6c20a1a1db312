// A plain stand-in for the Unity engine, not the engine: only the members that src/UIScript.cs
// calls, enough for its jobs to run from the command line. A scene is only its build index.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class MonoBehaviour {
		// The engine resumes a coroutine once a frame; here it runs to its end at once
		public void StartCoroutine (IEnumerator routine) {
			while (routine.MoveNext ())
				SceneManagement.SceneManager.NextFrame ();
		}
	}

	// Starts inactive, as the stage's dialogs are laid out in the editor
	public class GameObject {
		public bool activeSelf { get; private set; }
		public void SetActive (bool value) { activeSelf = value; }
	}

	public class Component {
		public GameObject gameObject = new GameObject ();
	}

	public static class Time {
		public static float timeScale = 1;
	}

	// Kept in memory for the run, shared by every scene
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.GetValueOrDefault (key); }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public class AsyncOperation {
		public float progress;
		public bool isDone, allowSceneActivation;
		internal int buildIndex;
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Slider : Component {
		public float value;
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public int buildIndex;
	}

	public static class SceneManager {
		static Scene active;
		static AsyncOperation pending;

		public static Scene GetActiveScene () { return active; }

		public static void LoadScene (int buildIndex) {
			active = new Scene { buildIndex = buildIndex };
		}

		public static AsyncOperation LoadSceneAsync (int buildIndex) {
			pending = new AsyncOperation { buildIndex = buildIndex };
			return pending;
		}

		// One frame: a pending load is read (progress 0.9), then on the next frame activated
		internal static void NextFrame () {
			if (pending == null) return;
			if (pending.progress < 0.9f) {
				pending.progress = 0.9f;
			} else if (pending.allowSceneActivation) {
				LoadScene (pending.buildIndex);
				pending.progress = 1;
				pending.isDone = true;
				pending = null;
			}
		}
	}
}
