// The engine host's part, driven by typed commands: runs frames at 50 a second and passes on button
// presses, keys, the car's speed and the touching of triggers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Text commands are handled one at a time; each command that acts is followed by one frame, and
/// the touching list keeps entered trigger pairs from one command to the next.
/// </summary>
public static class Host
{
	/// <summary>
	/// Length of each stepped frame in seconds; wait divides by it, so wait 0.26 runs 13 frames.
	/// </summary>
	const float Frame = 0.02f;
	/// <summary>
	/// Pairs that have been entered and not yet left, kept in the order given, so (a, b) and (b, a)
	/// are separate entries.
	/// </summary>
	static readonly List<(GameObject a, GameObject b)> touching = new List<(GameObject, GameObject)>();

	/// <summary>Loads the player's progress (none for a null file) and starts scene 0.</summary>
	public static void Start(string prefsFile)
	{
		// With a null file nothing is read and the values already in memory stay, so a caller that
		// wants none clears them first.
		if (prefsFile != null) PlayerPrefs.Load(prefsFile);
		// The loader must be set before Load(0), which calls it to build the scene.
		PlayerLoop.loader = Scenes.Build;
		PlayerLoop.physics = () =>
		{
			// ToList checks every pair before any message goes out, so a handler that deactivates
			// an object doesn't change which pairs get a stay message this frame.
			foreach (var (a, b) in touching.Where(t => t.a.activeInHierarchy && t.b.activeInHierarchy).ToList())
				Touch(a, b, "OnTriggerStay");
		};
		touching.Clear();
		PlayerLoop.Load(0);
		// This first frame runs the menu scripts' Awake and Start and their first Update.
		PlayerLoop.Step(Frame);
	}

	/// <summary>Carries out one command; false once the game has quit.</summary>
	public static bool Do(string line)
	{
		// A blank line gives no words, so FirstOrDefault is null and the null case returns without
		// a frame.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var arg = words.Length > 1 ? words[1] : "";
		// The invariant culture makes "9.1" read the same under any locale.
		bool isNumber = float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var number);
		if (words.FirstOrDefault() is "wait" or "drive" && !isNumber)
			return Unknown(line);
		switch (words.FirstOrDefault())
		{
			case null:
				return true;
			case "wait":
				// The frame count is seconds / 0.02 rounded, so wait 9.1 gives 455 frames and wait
				// 0.005 gives none; a quit stops the loop early. Wait skips the extra frame below
				// and doesn't release held keys.
				for (int i = (int)Math.Round(number / Frame); i > 0 && !Application.quitting; i--)
					PlayerLoop.Step(Frame);
				return !Application.quitting;
			case "show":
				Show();
				return true;
			case "click":
				// A third word that parses as an int is boxed and passed as the method's argument;
				// otherwise the method gets null.
				Click(arg, words.Length > 2 && int.TryParse(words[2], out var n) ? n : (object)null);
				break;
			case "key":
				Input.held.Add(arg);
				break;
			case "drive":
				var car = GameObject.FindWithTag("Player")?.GetComponent<RCC_CarControllerV3>();
				if (car == null) return Unknown(line);
				car.speed = number;
				break;
			case "enter":
			case "leave":
				var a = GameObject.Find(arg);
				var b = GameObject.Find(words.ElementAtOrDefault(2));
				if (a?.GetComponent<Collider>() == null || b?.GetComponent<Collider>() == null)
					return Unknown(line);
				// Removing first keeps one entry per pair, so entering twice doesn't double the
				// stay messages.
				touching.RemoveAll(t => t == (a, b));
				if (words[0] == "enter") touching.Add((a, b));
				Touch(a, b, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit");
				break;
			default:
				return Unknown(line);
		}
		// The frame runs after the command so the scripts see the key or trigger in it; keys are
		// released afterwards, so a key lasts exactly one frame.
		PlayerLoop.Step(Frame);
		Input.held.Clear();
		return !Application.quitting;
	}

	static bool Unknown(string line)
	{
		Console.WriteLine("unknown command or object: " + line);
		// Returning true keeps the command loop going after a bad line.
		return true;
	}

	/// <summary>
	/// Each object gets the message with the other's Collider, and SendMessage reaches every script
	/// on that object.
	/// </summary>
	static void Touch(GameObject a, GameObject b, string message)
	{
		a.SendMessage(message, b.GetComponent<Collider>());
		b.SendMessage(message, a.GetComponent<Collider>());
	}

	/// <summary>A button press: the public method of the loaded scene's object that holds the script.</summary>
	static void Click(string target, object value)
	{
		var parts = (target ?? "").Split('.');
		// Searches all scene objects, inactive ones included, and takes the first script whose
		// type name matches.
		var script = PlayerLoop.scene.SelectMany(g => g.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().Name == parts[0]);
		// Only a public instance method counts; SendMessage then calls it on every script of that
		// object that has a method of that name.
		if (parts.Length != 2 || script?.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance) == null)
			Unknown("click " + target);
		else
			script.gameObject.SendMessage(parts[1], value);
	}

	static void Show()
	{
		Console.WriteLine($"scene {Application.loadedLevel} {Application.loadedLevelName}, timeScale {Time.timeScale}");
		foreach (var root in PlayerLoop.scene.Where(g => g.transform.parent == null))
			Show(root, "  ");
		Console.WriteLine("PlayerPrefs: " + string.Join(", ", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value)));
	}

	static void Show(GameObject g, string indent)
	{
		// An inactive object is left out together with all of its children.
		if (!g.activeSelf) return;
		var text = g.GetComponent<Text>();
		var image = g.GetComponent<Image>();
		var animator = g.GetComponent<Animator>();
		// Prints one line per object: its name, the quoted text, the fill to two decimals for an
		// enabled Image, and the Animator's true bools in brackets.
		Console.WriteLine(indent + g.name
			+ (text != null ? $" \"{text.text}\"" : "")
			+ (image != null && image.enabled ? $" fill {image.fillAmount:0.00}" : "")
			+ (animator != null ? " [" + string.Join(", ", animator.bools.Where(p => p.Value).Select(p => p.Key)) + "]" : ""));
		for (int i = 0; i < g.transform.childCount; i++)
			Show(g.transform.GetChild(i).gameObject, indent + "  ");
	}
}
