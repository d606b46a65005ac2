// Stands in for the Unity engine: scene objects, their components, transforms and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>False for null and for a destroyed object or a component of one, as the engine's objects test.</summary>
		public static implicit operator bool(Object o) => o != null && !(o is Component c ? c.gameObject.destroyed : o.destroyed);

		/// <summary>Copies a scene object and its components to a point.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = (GameObject)original;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.active = from.active;
			foreach (var c in from.components.Where(c => !(c is Transform)))
				copy.components.Add(c.CopyTo(copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Removes a scene object at the end of the frame.</summary>
		public static void Destroy(Object o) => Engine.doomed.Add((GameObject)o);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		bool self = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool active
		{
			get => self;
			set { if (self != value) Engine.Say((value ? "show: " : "hide: ") + name); self = value; }
		}

		/// <summary>Active itself and under active parents, and still in the scene.</summary>
		internal bool live => self && !destroyed && (transform.parent == null || transform.parent.gameObject.live);

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public GameObject gameObject => this;
		public Transform transform => GetComponent<Transform>();
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUITexture guiTexture => GetComponent<GUITexture>();

		/// <summary>An active object by name, or by its path of names ("parent/child").</summary>
		public static GameObject Find(string path)
		{
			var names = path.Split('/');
			return Engine.objects.FirstOrDefault(o => o.live && Path(o, names, names.Length - 1));
		}

		static bool Path(GameObject o, string[] names, int i)
		{
			if (o == null || o.name != names[i]) return false;
			return i == 0 || Path(o.transform.parent?.gameObject, names, i - 1);
		}

		/// <summary>Calls the method on every script of this object; no script with it is an error.</summary>
		public void SendMessage(string method, object value = null)
		{
			if (!Engine.Call(this, method, value))
				throw new MissingMethodException($"SendMessage {method} has no receiver on {name}");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public string tag => gameObject.tag;
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.audio;
		public GUITexture guiTexture => gameObject.guiTexture;

		/// <summary>Unity 4's shortcut to its object's active flag.</summary>
		public bool active { get => gameObject.active; set => gameObject.active = value; }

		internal Component CopyTo(GameObject to)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = to;
			if (c is MonoBehaviour m) m.started = false;
			return c;
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			c.Resume();
			return c;
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wake;
		internal int frame;

		/// <summary>Runs to the next yield and says when to go on: after a WaitForSeconds in scaled time, else next frame.</summary>
		internal void Resume()
		{
			if (!routine.MoveNext()) return;
			wake = Engine.clock + (routine.Current is WaitForSeconds w ? w.seconds : 0);
			frame = Engine.frame;
			Engine.coroutines.Add(this);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menu) { }
	}

	/// <summary>Keeps its pose relative to its parent; position and rotation are the world's.</summary>
	public class Transform : Component
	{
		Transform up;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world pose.</summary>
		public Transform parent
		{
			get => up;
			set { var p = position; var r = rotation; up = value; position = p; rotation = r; }
		}

		public Vector3 position
		{
			get => up == null ? localPosition : up.position + up.rotation * localPosition;
			set => localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position);
		}

		public Quaternion rotation
		{
			get => up == null ? localRotation : up.rotation * localRotation;
			set => localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 point) { if ((point - position).magnitude > 1e-5f) forward = point - position; }
	}
}
