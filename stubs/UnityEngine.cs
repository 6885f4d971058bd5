// Stand-in for the Unity engine, which is not rebuilt here: a plain, in-memory replacement for the
// engine members that src/*.cs, the example and the tests call. It draws nothing and runs no frames;
// the example plays the engine's part by building the scenes and calling Start, Update and the buttons.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
	}

	/// <summary>Saved int values by key, kept in memory; a key never set reads 0.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { int value; return ints.TryGetValue (key, out value) ? value : 0; }
		public static void SetInt (string key, int value) { ints [key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }
		/// <summary>Starts a new, empty scene: objects made before it are no longer found by tag.</summary>
		public static void LoadLevel (string name) { loadedLevelName = name; GameObject.scene.Clear (); }
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL: " + url); }
	}

	public class GameObject {
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		readonly List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public bool activeInHierarchy { get; private set; } = true;
		public Transform transform { get; }
		public GameObject (string name) { this.name = name; transform = AddComponent<Transform> (); scene.Add (this); }
		public void SetActive (bool value) { activeInHierarchy = value; }
		public T AddComponent<T> () where T : Component, new () { T component = new T (); component.gameObject = this; components.Add (component); return component; }
		public T GetComponent<T> () where T : Component { return (T)components.Find (c => c is T); }
		/// <summary>The active objects of the current scene that carry the tag.</summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) { return scene.FindAll (go => go.activeInHierarchy && go.tag == tag).ToArray (); }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 forward = new Vector3 (0, 0, 1);
		/// <summary>Turns forward to the unit vector from this position to the target's.</summary>
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			float length = (float)Math.Sqrt (d.sqrMagnitude);
			if (length > 0) forward = new Vector3 (d.x / length, d.y / length, d.z / length);
		}
	}

	public class MonoBehaviour : Component {
		public static void print (object message) { Console.WriteLine (message); }
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Canvas : Component {
		public bool enabled = true;
	}
}

namespace UnityEngine.UI {
	public class Button : MonoBehaviour {
		public bool interactable = true;
	}
}
