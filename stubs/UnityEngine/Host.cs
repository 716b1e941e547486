// Stand-in for Unity's engine (UnityEngine.dll): the player loop and the static services
// (Time, Input, Application, PlayerPrefs, Debug, Random, Mathf) that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	// Not Unity API: the host's side of the engine. It registers scene builders, runs frames,
	// holds the keys and the tilt that Input reports, and resets everything for tests.
	public static class Host
	{
		public const float FixedStep = 0.02f;
		public static readonly HashSet<string> Keys = new HashSet<string>();
		public static Vector3 Tilt;
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pendingLevel;
		static int frameCount;

		public static void Register(string scene, Action builder) { scenes[scene] = builder; }

		// Every PlayerPrefs value, for the host to list.
		public static IDictionary<string, int> Prefs { get { return PlayerPrefs.Values; } }

		public static void Frame()
		{
			if (pendingLevel != null) Load();
			List<MonoBehaviour> live = GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in live.Where(b => !b.started && Runs(b)))
			{
				b.started = true;
				Run(() => b.Call("Start"));
			}
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour b in live)
					if (b.started && Runs(b)) Run(() => b.Call(message));
			frameCount++;
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frameCount && Time.time >= r.resumeAt) Run(r.Step);
			}
			Time.time += Time.deltaTime;
		}

		// OTHER's collider enters the trigger collider of OBJECT: its scripts get OnTriggerEnter.
		public static void Trigger(GameObject trigger, Collider other)
		{
			foreach (MonoBehaviour b in trigger.components.OfType<MonoBehaviour>().ToList())
				Run(() => b.Call("OnTriggerEnter", other));
		}

		public static void Reset()
		{
			foreach (GameObject g in GameObject.all.ToList()) g.Remove();
			routines.Clear();
			scenes.Clear();
			pendingLevel = null;
			Keys.Clear();
			Tilt = new Vector3();
			PlayerPrefs.values = new Dictionary<string, int>();
			Time.time = 0;
			Time.timeScale = 1;
		}

		static bool Runs(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		// As Unity does, an exception in one script is logged and the frame goes on.
		static void Run(Action call)
		{
			try { call(); }
			catch (Exception e) { Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
		}

		static void Load()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject g in GameObject.all.ToList())
				if (g && !g.transform.root.gameObject.kept) g.Remove();
			routines.RemoveAll(r => !r.owner);
			if (!scenes.ContainsKey(level)) { Debug.Log("Level '" + level + "' couldn't be loaded"); return; }
			Application.loadedLevelName = level;
			scenes[level]();
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float resumeAt;

			public void Step()
			{
				frame = frameCount;
				if (!body.MoveNext()) { routines.Remove(this); return; }
				WaitForSeconds wait = body.Current as WaitForSeconds;
				resumeAt = Time.time + (wait != null ? wait.seconds : 0);
			}
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float timeScale = 1;
		public static float deltaTime { get { return Host.FixedStep * timeScale; } }
	}

	public static class Input
	{
		public static bool GetKey(string name) { return Host.Keys.Contains(name); }
		public static Vector3 acceleration { get { return Host.Tilt; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	// Kept in memory; Save() writes them to a plain file (PLAYERPREFS_FILE, default playerprefs.txt),
	// read back on first use.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values;
		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		internal static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(FilePath)
						? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void Save() { File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Round(float f) { return (float)Math.Round(f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
	}
}
