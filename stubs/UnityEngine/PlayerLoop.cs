// Stand-in for the game engine's player loop and its static services (Time, Application, Input,
// Debug, Random, PlayerPrefs): a plain stand-in, with no window or device. PlayerLoop is the
// stand-in's own entry for the host: it registers a scene loader and steps frames.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		/// <summary>Every object of the loaded scene, children included; prefabs are not in it.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		/// <summary>Builds the scene of a build index and returns its name.</summary>
		public static System.Func<int, string> loader;
		/// <summary>Called each frame after Start and before Update, for the host's trigger messages.</summary>
		public static System.Action physics;
		internal static double time;
		static int pendingLevel = -1;

		/// <summary>Takes an object the host built, with its children, out of the scene, so it serves as a prefab.</summary>
		public static GameObject Prefab(GameObject prefab)
		{
			scene.Remove(prefab);
			foreach (var child in prefab.transform.children)
				Prefab(child.gameObject);
			return prefab;
		}

		/// <summary>The old scene's objects go, statics stay.</summary>
		public static void Load(int index)
		{
			foreach (var g in scene.ToList())
				g.Remove();
			Application.loadedLevel = index;
			Application.loadedLevelName = loader(index);
		}

		internal static void Request(int index) => pendingLevel = index;

		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			StartNew();
			physics?.Invoke();
			foreach (var script in Scripts())
				if (script.started && script.enabled && script.gameObject.activeInHierarchy)
					script.Call("Update");
			time += Time.deltaTime;
			foreach (var script in Scripts())
				script.RunInvokes();
			if (pendingLevel < 0) return;
			Load(pendingLevel);
			pendingLevel = -1;
			StartNew();
		}

		static void StartNew()
		{
			for (bool more = true; more;)
			{
				more = false;
				foreach (var script in Scripts().Where(s => !s.awoken && s.gameObject.activeInHierarchy))
				{
					script.awoken = more = true;
					script.Call("Awake");
				}
			}
			foreach (var script in Scripts())
				if (script.awoken && !script.started && script.enabled && script.gameObject.activeInHierarchy)
				{
					script.started = true;
					script.Call("Start");
				}
		}

		static List<MonoBehaviour> Scripts() => scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		/// <summary>Set by Quit; the host ends the program.</summary>
		public static bool quitting;

		public static void LoadLevel(int index) => PlayerLoop.Request(index);

		public static void LoadLevelAsync(int index) => PlayerLoop.Request(index);

		public static void OpenURL(string url) => Debug.Log("[open] " + url);

		public static void Quit() => quitting = true;
	}

	public static class Input
	{
		/// <summary>The keys the host holds down.</summary>
		public static readonly HashSet<string> held = new HashSet<string>();

		public static bool GetKey(string name) => held.Contains(name);
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	/// <summary>Kept in memory; Load and Save keep them in a file of key=value lines.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		static string file;

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void DeleteAll() => values.Clear();

		public static void Load(string path)
		{
			file = path;
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (var line in File.ReadAllLines(path))
			{
				int at = line.LastIndexOf('=');
				if (at > 0) values[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
			}
		}

		public static void Save()
		{
			if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
