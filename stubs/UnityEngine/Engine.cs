// Stands in for the Unity engine, which is not rebuilt here: the frame loop that Unity runs, and
// scene loading from the builders that the example registers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {
		/// <summary>One frame: a 32nd of a second, about a phone's frame rate.</summary>
		public const float Frame = 1f / 32;
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();
		/// <summary>The loaded scene's objects; prefabs are not among them.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		public static readonly List<string> OpenedURLs = new List<string> ();
		static readonly List<Tuple<float, MonoBehaviour, string>> pending = new List<Tuple<float, MonoBehaviour, string>> ();
		static bool loading;

		internal static void Log (string message) {
			if (!loading)
				Console.WriteLine ("{0,7:0.00}s  {1}", Time.time, message);
		}

		internal static void Schedule (MonoBehaviour script, string methodName, float delay) {
			pending.Add (Tuple.Create (Time.time + delay, script, methodName));
		}

		/// <summary>Drops the current scene's objects and pending Invokes, and builds the scene registered under that name.</summary>
		internal static void Load (string name) {
			Objects.Clear ();
			pending.Clear ();
			Application.loadedLevelName = name;
			Log ("level " + name + " loaded");
			loading = true;
			Scenes [name] ();
			loading = false;
		}

		static bool Live (MonoBehaviour script) {
			return script.gameObject.activeSelf && Objects.Contains (script.gameObject);
		}

		/// <summary>Advances game time by one frame times timeScale, calls Start once and then Update of the scripts on active objects, and fires the Invokes that are due.</summary>
		public static void Step () {
			Time.deltaTime = Frame * Time.timeScale;
			Time.time += Time.deltaTime;
			var scripts = Objects.Where (o => o.activeSelf).SelectMany (o => o.Scripts).ToList ();
			foreach (var script in scripts.Where (s => !s.started && Live (s))) {
				script.started = true;
				script.Call ("Start");
			}
			foreach (var script in scripts.Where (Live))
				script.Call ("Update");
			foreach (var due in pending.Where (p => p.Item1 <= Time.time).OrderBy (p => p.Item1).ToList ())
				if (pending.Remove (due))
					due.Item2.Call (due.Item3);
		}

		public static void Run (float seconds) {
			for (var frames = Math.Round (seconds / Frame); frames > 0; frames--)
				Step ();
		}
	}
}
