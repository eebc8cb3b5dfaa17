// Stand-in for the Unity engine (UnityEngine): the plain parts of the engine that the game's
// scripts call. There is no renderer, audio output or physics solver; Host.cs plays Unity's player
// loop and scene loading, and the host sets what Input and Screen return.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Components of type T on the active objects of the scene.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (GameObject g in Host.objects) {
				if (g.activeInHierarchy) {
					foreach (Component c in g.components) {
						if (c is T) {
							found.Add ((T)c);
						}
					}
				}
			}
			return found.ToArray ();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool active = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components) {
				if (c is T) {
					return c as T;
				}
			}
			return null;
		}

		/// <summary>
		/// This object's component or the first one found depth first among its active children.
		/// </summary>
		public T GetComponentInChildren<T> () where T : class
		{
			if (!activeInHierarchy) {
				return null;
			}
			T found = GetComponent<T> ();
			for (int i = 0; found == null && i < transform.children.Count; i++) {
				found = transform.children [i].gameObject.GetComponentInChildren<T> ();
			}
			return found;
		}

		public bool CompareTag (string tag)
		{
			return this.tag == tag;
		}

		public static GameObject Find (string name)
		{
			return Host.objects.Find (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Host.objects.Find (g => g.tag == tag && g.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method of that name on every script of this object, with the value when the
		/// method takes one and without it when it takes none.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (Component c in components.ToArray ()) {
				MethodInfo method = c.destroyed ? null : Host.Method (c.GetType (), methodName);
				if (method != null) {
					method.Invoke (c, method.GetParameters ().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		/// <summary>
		/// A component has its object's name.
		/// </summary>
		public override string name {
			get { return gameObject.name; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string tag)
		{
			return gameObject.tag == tag;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Host.invokes.Add (new Host.Due { owner = this, method = methodName, time = Time.timeSinceLevelLoad + time });
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Host.Resume (this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Local values are kept; world values follow the parent chain (scale is not applied).
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		/// <summary>
		/// Setting the parent keeps the world position and rotation, as Unity does.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * new Vector3 (0, 0, 1); } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		/// <summary>
		/// The direct child of that name, active or not.
		/// </summary>
		public Transform FindChild (string name)
		{
			return children.Find (c => c.gameObject.name == name);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The enabled Camera on the active object tagged "MainCamera".
		/// </summary>
		public static Camera main {
			get {
				GameObject g = Host.objects.Find (o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera> () != null && o.GetComponent<Camera> ().enabled);
				return g == null ? null : g.GetComponent<Camera> ();
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		/// <summary>
		/// There is no sound here: the last clip played once is kept for the host to read.
		/// </summary>
		public AudioClip lastOneShot;

		public void PlayOneShot (AudioClip clip)
		{
			lastOneShot = clip;
		}

		public void Play ()
		{
		}

		public void Stop ()
		{
		}
	}

	public class AudioListener : Behaviour
	{
	}

	public class Animation : Behaviour
	{
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed;
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class MeshRenderer : Component
	{
		public Material material = new Material ();
	}

	public class SpriteRenderer : Component
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	/// <summary>
	/// A box of the given size around its object's position, lined up with the world axes.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1, 1, 1);

		/// <summary>
		/// How far along the unit direction the ray enters the box, or -1 when it misses it or
		/// starts inside it.
		/// </summary>
		internal float Entry (Vector3 origin, Vector3 direction)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			Vector3 centre = transform.position;
			for (int i = 0; i < 3; i++) {
				float low = centre [i] - size [i] / 2 - origin [i], high = centre [i] + size [i] / 2 - origin [i];
				if (direction [i] == 0) {
					if (low > 0 || high < 0) {
						return -1;
					}
					continue;
				}
				near = Math.Max (near, Math.Min (low / direction [i], high / direction [i]));
				far = Math.Min (far, Math.Max (low / direction [i], high / direction [i]));
			}
			return near > far || near < 0 ? -1 : near;
		}
	}

	/// <summary>
	/// A wheel whose pose is its object's, turned by its steer angle.
	/// </summary>
	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;

		public void GetWorldPose (out Vector3 pos, out Quaternion quat)
		{
			pos = transform.position;
			quat = transform.rotation * Quaternion.Euler (0, steerAngle, 0);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest active box collider that the ray meets within maxDistance.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			float length = (float)Math.Sqrt (direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			Vector3 unit = direction * (1 / length);
			foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider> ()) {
				float distance = box.Entry (origin, unit);
				if (distance >= 0 && distance <= maxDistance) {
					maxDistance = distance;
					hitInfo.transform = box.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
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

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		internal float this [int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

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
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		internal Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		internal static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		/// <summary>
		/// Turns z degrees around z, then x around x, then y around y, as Unity does.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, new Vector3 (0, 1, 0)) * AngleAxis (x, new Vector3 (1, 0, 0)) * AngleAxis (z, new Vector3 (0, 0, 1));
		}

		internal static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			float s = (float)(Math.Sin (half) / Math.Sqrt (axis.x * axis.x + axis.y * axis.y + axis.z * axis.z));
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos (half));
		}

		internal static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 t = new Vector3 (q.y * v.z - q.z * v.y, q.z * v.x - q.x * v.z, q.x * v.y - q.y * v.x) * 2;
			return v + t * q.w + new Vector3 (q.y * t.z - q.z * t.y, q.z * t.x - q.x * t.z, q.x * t.y - q.y * t.x);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		internal Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1, 1); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f, 1); } }
		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color blue { get { return new Color (0, 0, 1, 1); } }
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Sin (float f)
		{
			return (float)Math.Sin (f);
		}

		public static float Atan2 (float y, float x)
		{
			return (float)Math.Atan2 (y, x);
		}

		public static float Clamp (float value, float min, float max)
		{
			return Math.Max (min, Math.Min (max, value));
		}

		public static float Clamp01 (float value)
		{
			return Clamp (value, 0, 1);
		}

		public static float MoveTowards (float current, float target, float maxDelta)
		{
			return Math.Abs (target - current) <= maxDelta ? target : current + Math.Sign (target - current) * maxDelta;
		}

		/// <summary>
		/// The shortest turn from current to target, in -180 to 180 degrees.
		/// </summary>
		public static float DeltaAngle (float current, float target)
		{
			float delta = (target - current) % 360;
			return delta > 180 ? delta - 360 : delta < -180 ? delta + 360 : delta;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get; internal set; }

		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum KeyCode
	{
		Space,
		Escape
	}

	public static class Input
	{
		public static Vector3 acceleration;

		public static int touchCount { get { return Host.touches.Length; } }

		public static Touch GetTouch (int index)
		{
			return Host.touches [index];
		}

		public static float GetAxis (string axisName)
		{
			float value;
			Host.axes.TryGetValue (axisName, out value);
			return value;
		}

		public static bool GetKey (KeyCode key)
		{
			return Host.keys.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Host.keysDown.Contains (key);
		}
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return GetInt (key, 0);
		}

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		/// <summary>
		/// The scene is changed when the next frame starts, as in Unity.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Host.pendingLevel = index;
		}

		public static void Quit ()
		{
			Host.quit = true;
		}

		public static void OpenURL (string url)
		{
			Host.openedURL = url;
		}
	}

	/// <summary>
	/// Logs are not shown; the last one is kept for the host to read.
	/// </summary>
	public static class Debug
	{
		public static string lastLog;

		public static void Log (object message)
		{
			lastLog = message == null ? "Null" : message.ToString ();
		}

		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	/// <summary>
	/// Drawing is the renderer's: only the colour is kept.
	/// </summary>
	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere (Vector3 center, float radius)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height)
		{
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	/// <summary>
	/// The Java side exists only on Android, which this never is.
	/// </summary>
	public class AndroidJavaObject
	{
		public void Call (string methodName, params object[] args)
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className)
		{
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			return default (T);
		}
	}
}

namespace UnityEngine.Events
{
	// CheckPointManager names this namespace; a namespace exists only with a type in it.
	public class UnityEvent
	{
	}
}
