// Plain stand-in for the Unity engine (not rebuilt): what lets the scripts run, and the frame. Plain physics: bodies
// move by their velocity, with no gravity and no contacts; colliders are boxes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute {}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public float this[int i] => i == 0 ? x : i == 1 ? y : z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
		public static Vector3 operator -(Vector3 a) => a * -1;
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}

		// Unity turns about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => Turn(y, Vector3.up) * Turn(x, new Vector3(1, 0, 0)) * Turn(z, new Vector3(0, 0, 1));

		static Quaternion Turn(float degrees, Vector3 axis)
		{
			var half = degrees * MathF.PI / 360;
			var a = axis * MathF.Sin(half);
			return new Quaternion(a.x, a.y, a.z, MathF.Cos(half));
		}
	}

	/// <summary>
	/// Every frame lasts a fixed 0.02 seconds, and Time.time only moves when Engine.Frame adds it,
	/// unlike Unity, where deltaTime is the measured length of the last frame.
	/// </summary>
	public static class Time { public static float deltaTime = 0.02f, time; }

	public static class Application
	{
		public static string loadedLevelName;
		internal static string next;

		// The scenes are not written: the current one ends at the end of the frame.
		public static void LoadLevel(string name) => next = name;
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 up => rotation * Vector3.up;
		public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void Invoke(string name, float seconds) => Engine.invokes.Add((this, name, Time.time + seconds));
	}

	public class GameObject
	{
		public static readonly List<GameObject> all = new List<GameObject>();
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();
		public string tag = "Untagged";
		public bool active = true;

		public GameObject() { transform.gameObject = this; all.Add(this); }
		/// <summary>
		/// Only the flag changes and no OnDisable or OnEnable message is sent, unlike Unity.
		/// </summary>
		public void SetActive(bool value) => active = value;
		public bool CompareTag(string value) => tag == value;
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public void SendMessage(string name, params object[] args)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, name, args);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
		internal float Edge(int axis, float side) => transform.position[axis] + side * size[axis] / 2;
		internal bool Overlaps(Collider other) => Enumerable.Range(0, 3).All(i => Edge(i, 1) > other.Edge(i, -1) && other.Edge(i, 1) > Edge(i, -1));
	}

	public struct RaycastHit { public Collider collider; }

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// A box that holds the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			foreach (var box in Engine.Live<Collider>())
			{
				float enter = float.NegativeInfinity, leave = float.PositiveInfinity;
				for (var i = 0; i < 3; i++)
				{
					// Distances are counted in lengths of direction, which is not normalized as
					// Unity does, so maxDistance matches Unity only for a unit direction.
					float a = (box.Edge(i, -1) - origin[i]) / direction[i], b = (box.Edge(i, 1) - origin[i]) / direction[i];
					enter = Math.Max(enter, Math.Min(a, b));
					leave = Math.Min(leave, Math.Max(a, b));
				}
				if (enter > 0 && enter <= leave && enter <= maxDistance)
				{
					maxDistance = enter;
					hit.collider = box;
				}
			}
			return hit.collider != null;
		}

		internal static void Step()
		{
			foreach (var body in Engine.Live<Rigidbody>())
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			var colliders = Engine.Live<Collider>();
			foreach (var body in colliders.Where(c => c.GetComponent<Rigidbody>() != null))
				foreach (var trigger in colliders.Where(c => c.isTrigger && c != body))
				{
					// Only OnTriggerEnter is ever sent; Unity would also send OnTriggerStay and
					// OnTriggerExit.
					if (!body.Overlaps(trigger))
						touching.Remove((body, trigger));
					else if (touching.Add((body, trigger)))
					{
						body.gameObject.SendMessage("OnTriggerEnter", trigger);
						trigger.gameObject.SendMessage("OnTriggerEnter", body);
					}
				}
		}
	}

	public static class Engine
	{
		internal static readonly List<(MonoBehaviour script, string name, float due)> invokes = new List<(MonoBehaviour, string, float)>();

		internal static List<T> Live<T>() => GameObject.all.Where(g => g.active).SelectMany(g => g.components.OfType<T>()).ToList();

		internal static void Call(object target, string name, params object[] args) =>
			target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);

		static void Send(string name)
		{
			foreach (var script in Live<MonoBehaviour>())
				Call(script, name);
		}

		public static void Frame()
		{
			foreach (var script in Live<MonoBehaviour>().Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			// FixedUpdate runs exactly once per frame, before physics, and no LateUpdate is sent,
			// whereas Unity may run FixedUpdate zero or several times in a frame.
			Send("FixedUpdate");
			Physics.Step();
			Send("Update");
			Time.time += Time.deltaTime;
			foreach (var due in invokes.Where(i => i.due <= Time.time).ToList())
			{
				invokes.Remove(due);
				Call(due.script, due.name);
			}
			if (Application.next == null)
				return;
			Send("OnDisable");
			Send("OnDestroy");
			GameObject.all.Clear();
			invokes.Clear();
			Application.loadedLevelName = Application.next;
			Application.next = null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
	public class Image : Component { public float fillAmount; }
}
