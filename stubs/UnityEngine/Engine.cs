// A plain stand-in for the Unity engine, which can't be had here: objects, components, scenes
// and the frame loop, with only the members the game's scripts call and what the start needs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	//runs the loaded scene a frame at a time
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		public static bool running = true;

		internal static HashSet<GameObject> destroyed = new HashSet<GameObject> ();
		internal static string next, loading;
		internal static float loadTimer;

		static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

		public static void register (string name, Action build)
		{
			scenes [name] = build;
		}

		//replaces the loaded scene; statics carry across, as in Unity
		public static void loadScene (string name)
		{
			objects.Clear ();
			destroyed.Clear ();
			next = loading = null;
			Console.WriteLine ("scene " + name);
			scenes [name] ();
			// Its scripts start before anything can be pressed, as on Unity's first frame.
			start (objects.ToArray ());
		}

		//keeps an object out of the scene, so it only serves as the original for Instantiate
		public static GameObject prefab (GameObject original)
		{
			objects.Remove (original);
			return original;
		}

		//Start once and then Update on the active objects' scripts; what is made this frame joins the next
		public static void frame (float step)
		{
			Time.step = step;
			GameObject[] current = objects.ToArray ();
			start (current);
			foreach (GameObject o in current) {
				foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour> ()) {
					if (script.started && o.activeInHierarchy) {
						call (script, script.update);
					}
				}
			}
			foreach (GameObject o in current) {
				Rigidbody body = o.GetComponent<Rigidbody> ();
				if (body != null && o.activeInHierarchy) {
					body.step (Time.deltaTime);
				}
			}
			Input.clear ();
			foreach (GameObject o in destroyed) {
				remove (o);
			}
			destroyed.Clear ();
			if (loading != null) {
				loadTimer -= step;
				if (loadTimer <= 0) {
					next = loading;
				}
			}
			if (next != null) {
				loadScene (next);
			}
		}

		static void start (GameObject[] current)
		{
			foreach (GameObject o in current) {
				foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour> ()) {
					if (!script.started && o.activeInHierarchy) {
						script.started = true;
						script.update = find (script.GetType (), "Update");
						call (script, find (script.GetType (), "Start"));
					}
				}
			}
		}

		static void remove (GameObject o)
		{
			objects.Remove (o);
			foreach (Transform child in o.transform.children.ToArray ()) {
				remove (child.gameObject);
			}
		}

		//Unity calls these private methods by name, also when a base script declares them
		static MethodInfo find (Type type, string name)
		{
			for (; type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo method = type.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (method != null) {
					return method;
				}
			}
			return null;
		}

		static void call (MonoBehaviour script, MethodInfo method)
		{
			if (method != null) {
				method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public static class Application
	{
		public static bool isLoadingLevel { get { return Engine.loading != null; } }

		//the scene is replaced at the end of the frame
		public static void LoadLevel (string name)
		{
			Engine.next = name;
		}

		//the scene is replaced after a second of frames
		public static void LoadLevelAsync (string name)
		{
			Engine.loading = name;
			Engine.loadTimer = 1;
		}

		public static void Quit ()
		{
			Engine.running = false;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		internal static float step;

		public static float deltaTime { get { return step * timeScale; } }
	}

	public class Object
	{
		public string name;

		//copies the original's components, pointing their references to the original at the copy
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive (source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Dictionary<object, object> copies = new Dictionary<object, object> { { source, copy }, { source.transform, copy.transform } };
			foreach (Component part in source.components.Where (c => !(c is Transform))) {
				Component made = (Component)Activator.CreateInstance (part.GetType ());
				made.gameObject = copy;
				copy.components.Add (made);
				copies [part] = made;
			}
			foreach (Component part in source.components.Where (c => !(c is Transform))) {
				for (Type type = part.GetType (); type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = field.GetValue (part);
						object mapped;
						field.SetValue (copies [part], value != null && copies.TryGetValue (value, out mapped) ? mapped : value);
					}
				}
			}
			return copy as T;
		}

		//takes effect at the end of the frame, children included
		public static void Destroy (Object target)
		{
			Engine.destroyed.Add (target as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; }

		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T part = new T ();
			part.gameObject = this;
			components.Add (part);
			return part;
		}

		//only active objects of the loaded scene are found
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		internal MethodInfo update;
	}

	//the position follows the parent's, so children ride along with it
	public class Transform : Component
	{
		public Quaternion rotation = Quaternion.identity;

		internal List<Transform> children = new List<Transform> ();
		Vector3 localPosition;
		Transform parentTransform;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		//keeps the world position, as Unity does
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				position = world;
			}
		}

		public void Translate (float x, float y, float z)
		{
			localPosition = localPosition + new Vector3 (x, y, z);
		}

		public void Rotate (float x, float y, float z)
		{
			Vector3 angles = rotation.eulerAngles;
			rotation = Quaternion.Euler (angles.x + x, angles.y + y, angles.z + z);
		}
	}
}
