using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

//starts the program and plays typed commands as a user would, returning what it printed
static class Play
{
	static string prefsFile;

	//a new start of the program, with the settings saved in the file, or none
	public static string start (string file = null, string scene = "Title")
	{
		prefsFile = file;
		UnityEngine.Random.InitState (1);
		Time.timeScale = 1;
		RoundManager.pause = false;
		Engine.running = true;
		PlayerPrefs.load (file);
		Scenes.register ();
		return capture (() => Engine.loadScene (scene));
	}

	//ends the program, saving its settings, and starts it again
	public static string again (string scene = "Title")
	{
		PlayerPrefs.Save ();
		return start (prefsFile, scene);
	}

	//the stage with its round on
	public static void stage ()
	{
		start (null, "Stage1");
		run ("wait 4.1");
	}

	public static string run (params string[] lines)
	{
		return capture (() => Array.ForEach (lines, Program.run));
	}

	public static string capture (Action action)
	{
		TextWriter standard = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (standard);
		}
		return output.ToString ();
	}

	//plays frames until the condition holds, for at most the given seconds
	public static bool until (Func<bool> condition, float seconds)
	{
		for (float waited = 0; waited < seconds; waited += 0.1f) {
			if (condition ()) {
				return true;
			}
			run ("wait 0.1");
		}
		return condition ();
	}

	//taps the first of these objects that a tap where it stands would hit
	public static string shoot (Func<GameObject, bool> which)
	{
		foreach (GameObject o in Engine.objects.Where (o => o.activeInHierarchy).Where (which).ToArray ()) {
			Vector3 p = o.transform.position;
			RaycastHit hit;
			if (Physics.Raycast (Camera.main.ScreenPointToRay (p), out hit, 20000) && hit.collider.gameObject == o) {
				return run (string.Format (CultureInfo.InvariantCulture, "tap {0} {1}", p.x, p.y));
			}
		}
		return null;
	}
}
