// Stand-in for the Unity engine: only the members that the game's scripts and the console host call.
// No rendering, physics or scene files; the vector and rotation math is System.Numerics'.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public float magnitude => MathF.Sqrt (x * x + y * y);
		public static Vector2 operator - (Vector2 a, Vector2 b) => new Vector2 (a.x - b.x, a.y - b.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 down => new Vector3 (0, -1, 0);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => N.Vector3.Lerp (a, b, Math.Clamp (t, 0, 1));
		public static implicit operator N.Vector3 (Vector3 v) => new N.Vector3 (v.x, v.y, v.z);
		public static implicit operator Vector3 (N.Vector3 v) => new Vector3 (v.X, v.Y, v.Z);
		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		public float x, y, z, w;
		// Rotation whose +z points along forward, with +y towards up.
		public static Quaternion LookRotation (Vector3 forward, Vector3 up) =>
			N.Quaternion.CreateFromRotationMatrix (N.Matrix4x4.CreateWorld (N.Vector3.Zero, -(N.Vector3)forward, up));
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) => N.Quaternion.Slerp (a, b, Math.Clamp (t, 0, 1));
		public static implicit operator N.Quaternion (Quaternion q) => new N.Quaternion (q.x, q.y, q.z, q.w);
		public static implicit operator Quaternion (N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2}, {w:F2})";
	}

	public static class Mathf {
		public static float Abs (float f) => Math.Abs (f);
	}

	// Position and rotation only; Translate and Rotate work in the object's own axes.
	public class Transform {
		public Vector3 position;
		public Quaternion rotation = N.Quaternion.Identity;
		public Vector3 up => N.Vector3.Transform (Vector3.up, rotation);
		public void Translate (Vector3 v) => position = (N.Vector3)position + N.Vector3.Transform (v, rotation);
		public void Translate (float x, float y, float z) => Translate (new Vector3 (x, y, z));
		public void Rotate (Vector3 eulers) => Rotate (eulers.x, eulers.y, eulers.z);
		// About z, then x, then y, in degrees.
		public void Rotate (float x, float y, float z) =>
			rotation = (N.Quaternion)rotation * N.Quaternion.CreateFromYawPitchRoll (Rad (y), Rad (x), Rad (z));
		public void Rotate (Vector3 axis, float angle) =>
			rotation = (N.Quaternion)rotation * N.Quaternion.CreateFromAxisAngle (N.Vector3.Normalize (axis), Rad (angle));
		public Vector3 TransformPoint (float x, float y, float z) => (N.Vector3)position + N.Vector3.Transform (new Vector3 (x, y, z), rotation);
		public void LookAt (Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation (target.position - position, worldUp);
		static float Rad (float degrees) => degrees * MathF.PI / 180;
	}

	public class GameObject {
		public string name;
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();
		public GameObject (string name) { this.name = name; }

		public T AddComponent<T> () where T : Component, new () {
			// Nothing is called on the new script here, unlike Unity, where AddComponent runs its
			// Awake and OnEnable at once; the host sends Start itself.
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		// Calls the method of that name, private ones too, on each enabled script.
		public void SendMessage (string methodName, object value = null) {
			foreach (var b in components.OfType<Behaviour> ().ToList ()) {
				var m = b.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// When no enabled script has the method, nothing happens here, while Unity's
				// SendMessage by default logs an error for a message nobody receives.
				if (b.enabled && m != null)
					m.Invoke (b, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }
	public class GUIText : Component { public string text; }
	public class AudioSource : Component { }
	public class Texture { }
	public class AudioClip { }
	public class Collision { }
	public class Collider { }

	public class RequireComponent : Attribute {
		/// <summary>
		/// The type is ignored, so adding a script adds nothing else, unlike Unity, which also adds
		/// the named component when the script is added.
		/// </summary>
		public RequireComponent (Type type) { }
	}

	public enum KeyCode { A, UpArrow, DownArrow, RightArrow, LeftArrow }
	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host fills in each frame's input.
	public static class Input {
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> (), lastKeys = new HashSet<KeyCode> ();
		public static bool mouse;
		public static List<Touch> touches = new List<Touch> ();

		public static bool GetKey (KeyCode key) => keys.Contains (key);
		public static bool GetKeyDown (KeyCode key) => keys.Contains (key) && !lastKeys.Contains (key);
		/// <summary>
		/// Only button 0 can read as held here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton (int button) => button == 0 && mouse;

		public static void NewFrame () {
			lastKeys = keys;
			keys = new HashSet<KeyCode> ();
			mouse = false;
			touches.Clear ();
		}
	}

	public static class Time {
		public static int frameCount;
		public static float deltaTime;
	}

	// The host loads the level asked for at the end of the frame, and ends once quitting is set.
	public static class Application {
		public static string levelToLoad;
		public static bool quitting;
		public static void LoadLevel (string name) { levelToLoad = name; }
		public static void Quit () { quitting = true; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
