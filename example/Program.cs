/*
 * Main registers the scene builders, requests the splash scene and runs one frame to build and
 * start it. It then feeds each input line to Run, which turns the line into frames, held keys, a
 * tilt, pointer events, button messages, trigger hits or a listing of an object's components. A
 * line that fails prints why, and the loop goes on to the next line.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;

// The start: loads the splash scene, then plays typed commands, one a line, to the end of the input,
// and saves PlayerPrefs as Unity does on quit.
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		// LoadLevel only records the name and the next Host.Frame builds the scene, so Register
		// has to run first.
		Application.LoadLevel("splash");
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// A quoted run becomes one word without its quotes: click "Main Camera" Pause gives
			// click, Main Camera and Pause.
			string[] words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
			try
			{
				if (words.Length > 0 && !words[0].StartsWith("#")) Run(words);
			}
			catch (Exception e)
			{
				// A bad number or a missing EventTrigger ends only this line. Exceptions thrown by
				// scripts inside a frame are logged by Host and do not reach here.
				Console.WriteLine("cannot do " + line.Trim() + ": " + e.Message);
			}
		}
		PlayerPrefs.Save();
	}

	static void Run(string[] words)
	{
		string command = words[0];
		int arguments = words.Length - 1;
		if (command == "frames" && arguments <= 1)
		{
			// With no count one frame runs, and a count of 0 or less runs none.
			for (int i = arguments == 1 ? int.Parse(words[1]) : 1; i > 0; i--) Host.Frame();
		}
		else if (command == "prefs" && arguments == 0)
		{
			foreach (var pref in Host.Prefs.OrderBy(p => p.Key)) Console.WriteLine(pref.Key + "=" + pref.Value);
		}
		else if ((command == "hold" || command == "release") && arguments == 1)
		{
			if (command == "hold") Host.Keys.Add(words[1]);
			else Host.Keys.Remove(words[1]);
		}
		else if (command == "tilt" && arguments == 1)
		{
			Host.Tilt = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), 0, 0);
		}
		else if (new[] { "click", "down", "up", "tap", "hit", "show" }.Contains(command) && arguments == (command == "click" || command == "hit" ? 2 : 1))
		{
			GameObject target = Find(words[1]);
			GameObject other = command == "hit" ? Find(words[2]) : target;
			// Find has already printed which name it could not find.
			if (!target || !other) return;
			if (command == "click") target.SendMessage(words[2]);
			else if (command == "down") target.GetComponent<EventTrigger>().OnPointerDown(new BaseEventData());
			else if (command == "up") target.GetComponent<EventTrigger>().OnPointerUp(new BaseEventData());
			else if (command == "tap") target.GetComponent<EventTrigger>().OnPointerClick(new BaseEventData());
			else if (command == "hit") Host.Trigger(target, other.collider);
			else Show(target);
		}
		else Console.WriteLine("unknown command: " + string.Join(" ", words));
	}

	static GameObject Find(string name)
	{
		GameObject found = GameObject.Find(name);
		if (!found) Console.WriteLine("no active object named " + name);
		return found;
	}

	static void Show(GameObject target)
	{
		Console.WriteLine(target.name + ": " + (target.activeInHierarchy ? "active" : "inactive") + ", tag " + target.tag);
		foreach (Component component in target.GetComponents<Component>())
		{
			// Members declared on Object and Component are left out. Fields are shown, properties
			// only if writable, and anything Format cannot print is dropped.
			var values = component.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => m.DeclaringType != typeof(UnityEngine.Object) && m.DeclaringType != typeof(Component))
				.Select(m => m is FieldInfo f ? (m.Name, Format(f.GetValue(component)))
					: m is PropertyInfo p && p.CanWrite ? (m.Name, Format(p.GetValue(component))) : (m.Name, null))
				.Where(v => v.Item2 != null);
			Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(" ", values.Select(v => v.Item1 + "=" + v.Item2)));
		}
	}

	/// <summary>
	/// Any other type gives null, which hides the member. A friction curve shows as its stiffness
	/// alone.
	/// </summary>
	static string Format(object value)
	{
		if (value is Texture texture) return texture.name;
		if (value is WheelFrictionCurve curve) return Format(curve.stiffness);
		if (value is string || value is bool || value is int || value is float || value is Vector2 || value is Vector3)
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		return null;
	}
}
