// The host: it does Unity's part for the scripts in src/. It registers the scenes, runs the frame
// loop and turns commands, one an argument (or one a line of standard input), into the player's
// taps, touches and the car's triggers.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// The static constructor runs before any static member is used, so the scenes are registered
	/// before Main, or a test's first Execute or Find, can load one.
	/// </summary>
	static Program () {
		Scenes.Register ();
	}

	public static void Main (string[] args) {
		foreach (string command in args) {
			Execute (command);
		}
		// Standard input is read only when no arguments were given.
		for (string line; args.Length == 0 && (line = Console.ReadLine ()) != null;) {
			Execute (line);
		}
	}

	// The object of that name in the scene, on or off; null when there is none.
	public static GameObject Find (string name) {
		return Engine.objects.FirstOrDefault (o => o.name == name);
	}

	public static void Execute (string command) {
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		// The command after its first word, inner spaces kept: "load Main Menu" gives "Main Menu".
		string rest = command.Trim ().Substring (words[0].Length).Trim ();
		Engine.Print ("> " + command.Trim ());
		try {
			Run (words, rest);
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			Engine.Print ("Cannot read: " + command);
		}
		// Even an unreadable command ends a frame.
		Engine.EndOfFrame ();
		Engine.Flush ();
	}

	static void Run (string[] words, string rest) {
		switch (words[0]) {
		case "level":
			MainMenu.i = int.Parse (rest);
			break;
		case "car":
			carSelectionnew.counter = int.Parse (rest);
			break;
		case "pref":
			// words[1] is the key and all after it the value, spaces kept; "pref coins 75" stores
			// the int 75, "pref Control Tilt" the string "Tilt".
			string value = rest.Substring (words[1].Length).Trim ();
			if (int.TryParse (value, out int number)) {
				PlayerPrefs.SetInt (words[1], number);
			} else {
				PlayerPrefs.SetString (words[1], value);
			}
			break;
		case "load":
			if (int.TryParse (rest, out int index)) {
				SceneManager.LoadScene (index);
			} else {
				SceneManager.LoadScene (rest);
			}
			break;
		case "wait":
			// Seconds are turned into whole frames, rounded; zero or less runs no frame. The
			// invariant culture reads "0.1" the same on every machine.
			for (int frames = (int)Math.Round (float.Parse (rest, CultureInfo.InvariantCulture) / Engine.FrameTime); frames > 0; frames--) {
				Engine.Frame ();
			}
			break;
		case "enter":
		case "exit":
		case "hit":
			Contact (words[0], rest);
			break;
		case "press":
			Press (rest);
			break;
		case "tap":
			Engine.tap = Point (words);
			break;
		case "key":
			Engine.keyUp = Enum.Parse<KeyCode> (rest);
			break;
		case "touch":
			Engine.touch = Point (words);
			break;
		case "release":
			Engine.touch = null;
			break;
		case "show":
			Show (rest);
			break;
		default:
			Engine.Print ("Unknown command: " + words[0]);
			break;
		}
	}

	static Vector2 Point (string[] words) {
		return new Vector2 (float.Parse (words[1], CultureInfo.InvariantCulture), float.Parse (words[2], CultureInfo.InvariantCulture));
	}

	// The player's car meets a trigger (enter, exit) or hits an object (hit).
	static void Contact (string kind, string name) {
		GameObject other = Find (name);
		GameObject car = GameObject.FindWithTag ("Player");
		Collider collider = other ? other.GetComponent<Collider> () : null;
		// The first failing check wins; FindWithTag sees only active objects, so a car that is off
		// counts as no car.
		string refusal = !other ? "there is no " + name
			: !other.activeSelf ? name + " is off"
			: collider == null || !collider.enabled ? name + "'s collider is off"
			: !car ? "no car is on" : null;
		if (refusal != null) {
			Engine.Print ("Refused: " + refusal);
		} else if (kind == "hit") {
			// A hit goes to the other object's behaviours with the car as the other side; enter
			// and exit go to the car's behaviours with the trigger's collider.
			other.SendMessage ("OnCollisionEnter", new Collision (car));
		} else {
			car.SendMessage (kind == "enter" ? "OnTriggerEnter" : "OnTriggerExit", collider);
		}
	}

	// A UI button: calls that public method of the scene's behaviours.
	static void Press (string method) {
		bool pressed = false;
		// A snapshot, since a called method that creates a GameObject adds to Engine.objects.
		foreach (MonoBehaviour behaviour in Engine.objects.ToArray ().SelectMany (o => o.components.OfType<MonoBehaviour> ())) {
			// DeclaredOnly keeps inherited methods such as Invoke or StartCoroutine from counting
			// as buttons; every behaviour that declares the method is called, not only the first.
			if (behaviour.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null) {
				Engine.Call (behaviour, method);
				pressed = true;
			}
		}
		if (!pressed) {
			Engine.Print ("Refused: no button calls " + method);
		}
	}

	static void Show (string name) {
		GameObject o = Find (name);
		if (!o) {
			Engine.Print ("There is no " + name);
			return;
		}
		string line = name + ": " + (o.activeSelf ? "on" : "off") + ", position " + o.transform.position + ", rotation " + o.transform.rotation.eulerAngles;
		Text text = o.GetComponent<Text> ();
		Image image = o.GetComponent<Image> ();
		if (text) {
			line += ", text \"" + text.text + "\"";
		}
		if (image) {
			line += ", fill " + image.fillAmount.ToString ("0.##", CultureInfo.InvariantCulture) + (image.enabled ? "" : " (hidden)");
		}
		Engine.Print (line);
	}
}
