// A plain stand-in for the Unity engine, which can't be had here: input for one frame, the
// camera's rays, box colliders, rigidbodies and the math types the scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector3 position;
	}

	//what is pressed lasts one frame
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;

		static bool mouseDown;
		static KeyCode keyDown;

		public static bool GetKeyDown (KeyCode key)
		{
			return key == keyDown;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseDown;
		}

		//a touch and a left mouse press at one screen point
		public static void tap (float x, float y)
		{
			mousePosition = new Vector3 (x, y, 0);
			touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = mousePosition } };
			mouseDown = true;
		}

		public static void press (KeyCode key)
		{
			keyDown = key;
		}

		internal static void clear ()
		{
			touches = new Touch[0];
			mouseDown = false;
			keyDown = KeyCode.None;
		}
	}

	public class Camera : Component
	{
		public static Camera main {
			get {
				foreach (GameObject o in Engine.objects) {
					if (o.activeInHierarchy && o.GetComponent<Camera> () != null) {
						return o.GetComponent<Camera> ();
					}
				}
				return null;
			}
		}

		//a screen point is the world's x and y; the ray looks along +z from the camera
		public Ray ScreenPointToRay (Vector3 point)
		{
			return new Ray { origin = new Vector3 (point.x, point.y, transform.position.z) };
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	//a box of the given size around the object's position
	public class Collider : Component
	{
		public Vector3 size;
	}

	public static class Physics
	{
		//the nearest box that the ray meets within maxDistance
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit ();
			foreach (GameObject o in Engine.objects) {
				Collider box = o.GetComponent<Collider> ();
				if (box == null || !o.activeInHierarchy) {
					continue;
				}
				Vector3 center = o.transform.position;
				float distance = Math.Max (0, center.z - box.size.z / 2 - ray.origin.z);
				if (Math.Abs (ray.origin.x - center.x) <= box.size.x / 2 && Math.Abs (ray.origin.y - center.y) <= box.size.y / 2
					&& center.z + box.size.z / 2 >= ray.origin.z && distance <= maxDistance && (hit.collider == null || distance < hit.distance)) {
					hit.collider = box;
					hit.distance = distance;
				}
			}
			return hit.collider != null;
		}
	}

	//keeps a velocity that the frame loop applies to the position
	public class Rigidbody : Component
	{
		public float maxAngularVelocity = 7;
		public Vector3 velocity, angularVelocity;

		Vector3 force, torque;

		public void AddForce (float x, float y, float z)
		{
			force = force + new Vector3 (x, y, z);
		}

		public void AddTorque (float x, float y, float z)
		{
			torque = torque + new Vector3 (x, y, z);
		}

		internal void step (float deltaTime)
		{
			velocity = velocity + force * deltaTime;
			angularVelocity = angularVelocity + torque * deltaTime;
			float spin = (float)Math.Sqrt (angularVelocity.x * angularVelocity.x + angularVelocity.y * angularVelocity.y + angularVelocity.z * angularVelocity.z);
			if (spin > maxAngularVelocity) {
				angularVelocity = angularVelocity * (maxAngularVelocity / spin);
			}
			force = torque = new Vector3 ();
			transform.position = transform.position + velocity * deltaTime;
			Vector3 turn = angularVelocity * (deltaTime * 180 / (float)Math.PI);
			transform.Rotate (turn.x, turn.y, turn.z);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	//holds Euler angles in degrees
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion (); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (wrap (x), wrap (y), wrap (z)) };
		}

		//angles are kept from 0 to 360, as Unity gives them
		static float wrap (float angle)
		{
			return (angle % 360 + 360) % 360;
		}
	}

	public static class Mathf
	{
		public static float Round (float f)
		{
			return (float)Math.Round (f);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static void InitState (int seed)
		{
			generator = new System.Random (seed);
		}

		//max excluded
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (float)generator.NextDouble () * (max - min);
		}
	}

	public static class Screen
	{
		public static int height = 1080;
	}
}
