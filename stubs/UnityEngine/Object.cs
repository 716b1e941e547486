// Stand-in for Unity's engine (UnityEngine.dll). Unity is the host and is not rebuilt: only the
// members that the game's scripts and the start call, each behaving plainly as Unity's does.
// Objects, components and the scene graph.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// As in Unity, a destroyed object counts as null.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Destruction happens at once here. Unity waits until after the current Update loop.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject go) go.Remove();
			else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			this.components.Add(transform);
			all.Add(this);
			foreach (Type t in components.Where(t => t != typeof(RectTransform))) AddComponent(t);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes here. Unity also sends OnEnable or OnDisable to the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public static GameObject Find(string name)
		{
			GameObject found = name.Contains("/")
				? Transform.FindFromRoots(name.TrimStart('/'))?.gameObject
				: all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
			return found && found.activeInHierarchy ? found : null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			// Awake runs here even when the object is inactive. Unity waits until the object is
			// first active.
			if (c is MonoBehaviour m) m.Call("Awake");
			return c;
		}

		// Calls the method on every script of this object that has it, as a UI Button does.
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
				received |= m.Call(methodName);
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal void Remove()
		{
			destroyed = true;
			all.Remove(this);
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children.ToList()) child.gameObject.Remove();
			transform.parent = null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// A plain field that stays put when the parent moves. In Unity, moving a parent moves its
		/// children.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
			}
		}
		public Transform root { get { return parent ? parent.root : this; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }

		public Vector3 InverseTransformPoint(float x, float y, float z)
		{
			return Quaternion.Inverse(rotation) * (new Vector3(x, y, z) - position);
		}

		// A child path ("a/b"), or from the scene's roots with a leading slash; inactive objects too.
		public Transform Find(string path)
		{
			return path.StartsWith("/")
				? FindFromRoots(path.Substring(1))
				: FindPath(children, path);
		}

		internal static Transform FindFromRoots(string path)
		{
			return FindPath(GameObject.all.Select(g => g.transform).Where(t => !t.parent), path);
		}

		static Transform FindPath(IEnumerable<Transform> level, string path)
		{
			Transform found = null;
			foreach (string part in path.Split('/'))
			{
				found = level.FirstOrDefault(t => t.name == part);
				if (!found) return null;
				level = found.children;
			}
			return found;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Rect rect { get { return new Rect { width = sizeDelta.x, height = sizeDelta.y }; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { Debug.Log(message); }

		public void StartCoroutine(string methodName)
		{
			IEnumerator body = (IEnumerator)Method(methodName).Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			Host.Routine routine = new Host.Routine { owner = this, body = body };
			Host.routines.Add(routine);
			routine.Step();
		}

		// Calls a message method (Awake, Start, Update, ...) by name, as Unity does; false if there is none.
		internal bool Call(string methodName, params object[] args)
		{
			MethodInfo m = Method(methodName);
			if (m == null) return false;
			m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}

		MethodInfo Method(string methodName)
		{
			return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
	}
}
