// The console start: it does Unity's part on the stand-in of stubs/UnityEngine, loading the
// title and stage scenes and playing them from commands typed one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float frameStep = 1f / 30;

	public static void Main ()
	{
		// Settings and high scores last from one start to the next.
		PlayerPrefs.load ("playerprefs.txt");
		Scenes.register ();
		Engine.loadScene ("Title");
		string line;
		while (Engine.running && (line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			try {
				run (line);
			} catch (Exception e) {
				Console.WriteLine ("error " + e.Message);
			}
		}
		PlayerPrefs.Save ();
	}

	//one command; click, key, tap, type and slide are followed by one frame
	public static void run (string line)
	{
		string[] words = line.Trim ().Split (' ');
		string rest = line.Trim ().Substring (words [0].Length).Trim ();
		switch (words [0]) {
		case "click":
			// A button press calls the method on the active script that has it.
			MonoBehaviour script = active<MonoBehaviour> ().FirstOrDefault (s => s.GetType ().GetMethod (rest, Type.EmptyTypes) != null);
			if (script == null) {
				Console.WriteLine ("no button " + rest);
				return;
			}
			script.GetType ().GetMethod (rest, Type.EmptyTypes).Invoke (script, BindingFlags.DoNotWrapExceptions, null, null, null);
			break;
		case "key":
			Input.press (rest == "escape" ? KeyCode.Escape : KeyCode.None);
			break;
		case "tap":
			Input.tap (number (words [1]), number (words [2]));
			break;
		case "type":
			InputField field = active<InputField> ().First (f => (rest + " ").StartsWith (f.gameObject.name + " "));
			field.text = rest.Substring (field.gameObject.name.Length).Trim ();
			break;
		case "slide":
			string name = rest.Substring (0, rest.LastIndexOf (' '));
			active<Slider> ().First (s => s.gameObject.name == name).normalizedValue = number (words [words.Length - 1]);
			break;
		case "wait":
			for (int i = (int)Math.Round (number (rest) * 30); i > 0 && Engine.running; i--) {
				Engine.frame (frameStep);
			}
			return;
		case "show":
			foreach (Text text in active<Text> ()) {
				Console.WriteLine (text.gameObject.name + ": " + text.text.TrimEnd ('\n').Replace ("\n", " | "));
			}
			// An input field shows what is typed in it.
			foreach (InputField input in active<InputField> ()) {
				Console.WriteLine (input.gameObject.name + ": " + input.text);
			}
			return;
		case "list":
			foreach (Collider box in active<Collider> ()) {
				Console.WriteLine (box.gameObject.name + " [" + box.tag + "] " + box.transform.position + " turned " + box.transform.rotation.eulerAngles);
			}
			return;
		default:
			Console.WriteLine ("unknown command " + words [0]);
			return;
		}
		Engine.frame (frameStep);
	}

	static float number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static T[] active<T> () where T : Component
	{
		return Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<T> ()).ToArray ();
	}
}
