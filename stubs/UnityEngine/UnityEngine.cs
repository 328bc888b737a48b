// Stands in for the Unity engine, which is not rebuilt here: only the members that the scripts in
// src/ call, and what the example needs to build a scene and read it back.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z); }
	}

	public struct Quaternion {
		/// <summary>
		/// The identity here is left at the default of all zeros, whereas Unity's identity is (0,
		/// 0, 0, 1).
		/// </summary>
		public static readonly Quaternion identity;
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		/// <summary>
		/// This adds the angles straight onto eulerAngles and never wraps them. Unity instead
		/// rotates in local space and reports angles from 0 to 360.
		/// </summary>
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			eulerAngles = new Vector3 (eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
		}
	}

	public class Collider : Component {
	}

	public class Animator : Component {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools [name] = value; }
		public bool GetBool (string name) { bool value; bools.TryGetValue (name, out value); return value; }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>Calls that method of this script, private ones too, once that much game time has passed.</summary>
		public void Invoke (string methodName, float time) { Engine.Schedule (this, methodName, time); }

		/// <summary>
		/// This copies only the name, tag and position, and ignores the rotation argument. Unity
		/// clones every component and child and applies the rotation.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			Engine.Log (copy.name + " instantiated at " + position);
			return copy;
		}

		internal void Call (string methodName, object value = null) {
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
		}
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		bool active = true;
		readonly List<Component> components = new List<Component> ();

		/// <summary>A new object in the loaded scene.</summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		/// <summary>Turning an object on calls OnEnable of its scripts.</summary>
		public void SetActive (bool value) {
			if (active == value)
				return;
			active = value;
			Engine.Log (name + (value ? " on" : " off"));
			// Turning an object off calls no OnDisable here, unlike Unity.
			if (value)
				SendMessage ("OnEnable");
		}

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		internal List<MonoBehaviour> Scripts { get { return components.OfType<MonoBehaviour> ().ToList (); } }

		/// <summary>Calls that method on each script of this object; an inactive object gets no message.</summary>
		public void SendMessage (string methodName, object value = null) {
			if (active)
				foreach (var script in Scripts)
					script.Call (methodName, value);
		}

		public static GameObject FindWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.Objects.Where (o => o.active && o.tag == tag).ToArray ();
		}
	}

	/// <summary>
	/// These ints live in memory only, unlike Unity, which saves PlayerPrefs to disk.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { int value; ints.TryGetValue (key, out value); return value; }
		public static void SetInt (string key, int value) { ints [key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		/// <summary>max is excluded.</summary>
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel (string name) { Engine.Load (name); }
		/// <summary>No browser here: records and prints the address.</summary>
		public static void OpenURL (string url) {
			Engine.OpenedURLs.Add (url);
			Engine.Log ("opened " + url);
		}
	}
}
