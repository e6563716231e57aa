// A plain stand-in for the Unity engine, which can't be had here: what leaves the game (sound,
// URLs, analytics, logs) is printed a line each; PlayerPrefs and the UI fields the scripts use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Component
	{
		public float volume = 1;

		//names the clip and the volume it plays at
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Console.WriteLine ("sound " + clip.name + " at " + (volume * AudioListener.volume * volumeScale).ToString ("0.##", CultureInfo.InvariantCulture));
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine ("log " + message);
		}
	}

	public class WWW
	{
		public static string EscapeURL (string s)
		{
			return WebUtility.UrlEncode (s);
		}
	}

	//kept in memory, and in a file once load names one
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object> ();
		static string file;

		public static float GetFloat (string key, float defaultValue = 0)
		{
			return get (key, defaultValue);
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return get (key, defaultValue);
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return get (key, defaultValue);
		}

		public static void SetFloat (string key, float value)
		{
			values [key] = value;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		static T get<T> (string key, T defaultValue)
		{
			object value;
			return values.TryGetValue (key, out value) && value is T ? (T)value : defaultValue;
		}

		//forgets what is held and reads the file, if there is one
		public static void load (string path)
		{
			file = path;
			values.Clear ();
			if (!File.Exists (path)) {
				return;
			}
			foreach (string line in File.ReadAllLines (path)) {
				string[] parts = line.Split ('\t');
				if (parts [0] == "float") {
					values [parts [1]] = float.Parse (parts [2], CultureInfo.InvariantCulture);
				} else if (parts [0] == "int") {
					values [parts [1]] = int.Parse (parts [2], CultureInfo.InvariantCulture);
				} else {
					values [parts [1]] = parts [2];
				}
			}
		}

		public static void Save ()
		{
			if (file != null) {
				File.WriteAllLines (file, values.Select (p => (p.Value is float ? "float" : p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + Convert.ToString (p.Value, CultureInfo.InvariantCulture)));
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Slider : Component
	{
		public float normalizedValue;
	}

	public class InputField : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent (string customEventName, IDictionary<string, object> eventData)
		{
			Console.WriteLine ("analytics " + customEventName + ": " + string.Join (", ", eventData.Select (p => p.Key + "=" + Convert.ToString (p.Value, CultureInfo.InvariantCulture))));
		}
	}
}

namespace UnityEngine.Advertisements
{
	//only here so that the scripts' using compiles
	public static class Advertisement
	{
	}
}
