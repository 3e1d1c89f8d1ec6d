// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform). Unity is not rebuilt here: these are plain C# classes written from what src/ calls and
// from shared/HOST.md, so the scripts compile and run; the host side that runs frames is Player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// False for null or destroyed objects, as `if(!gameOverObj)` needs.
		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if ((object)obj != null)
				Player.destroyQueue.Add(obj);
		}

		// Copies the GameObject with its children and components and returns the copy of what was passed.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = source.Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (original is GameObject)
				return copy;
			return copy.components[source.components.IndexOf((Component)original)];
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Player.objects.Add(this);
		}

		public bool active
		{
			get { return activeSelf; }
			set { SetActive(value); }
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Activating calls nothing at once here: Awake waits for the next Player.Frame, and
		/// OnEnable and OnDisable never run, unlike Unity, which calls them on the change.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value)
				Player.StopCoroutines(this);
		}

		public void SetActiveRecursively(bool value)
		{
			SetActive(value);
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(value);
		}

		/// <summary>
		/// Awake of the new component runs at the next Player.Frame, not inside AddComponent as in
		/// Unity.
		/// </summary>
		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T));
			Attach(component);
			return component;
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
				if (component is T)
					return component as T;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component component in components)
				if (component.GetType().Name == type)
					return component;
			return null;
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Player.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, false, null, SendMessageOptions.RequireReceiver, false);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, true, value, SendMessageOptions.RequireReceiver, false);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Send(methodName, true, value, options, false);
		}

		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			Send(methodName, true, value, options, true);
		}

		void Send(string methodName, bool hasValue, object value, SendMessageOptions options, bool broadcast)
		{
			if (!Deliver(methodName, hasValue, value, broadcast) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Not sent to inactive objects; a broadcast goes on to every child.
		bool Deliver(string methodName, bool hasValue, object value, bool broadcast)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (Component component in components.ToArray())
					if (component is MonoBehaviour && ((MonoBehaviour)component).Receive(methodName, hasValue, value))
						received = true;
			if (broadcast)
				foreach (Transform child in transform.children.ToArray())
					received |= child.gameObject.Deliver(methodName, hasValue, value, true);
			return received;
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.layer = layer;
			copy.activeSelf = activeSelf;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			if (parent != null)
				copy.transform.parent = parent;
			foreach (Component component in components)
				if (!(component is Transform))
					copy.Attach(component.Clone());
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public int layer
		{
			get { return gameObject.layer; }
			set { gameObject.layer = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		internal virtual Component Clone()
		{
			return (Component)MemberwiseClone();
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

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Player.Run(this, routine);
		}

		internal override Component Clone()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Clone();
			copy.awoken = false;
			copy.started = false;
			return copy;
		}

		// Calls the method of that name (public or not) that fits the value; an IEnumerator result runs
		// as a coroutine.
		internal bool Receive(string methodName, bool hasValue, object value)
		{
			MethodInfo bare = null;
			for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (method.Name != methodName)
						continue;
					ParameterInfo[] parameters = method.GetParameters();
					if (parameters.Length == 0 && bare == null)
						bare = method;
					else if (parameters.Length == 1 && hasValue && (value == null ? !parameters[0].ParameterType.IsValueType : parameters[0].ParameterType.IsInstanceOfType(value)))
					{
						Invoke(method, new[] { value });
						return true;
					}
				}
			if (bare == null)
				return false;
			Invoke(bare, null);
			return true;
		}

		internal void Invoke(MethodInfo method, object[] arguments)
		{
			object result;
			try
			{
				result = method.Invoke(this, arguments);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			if (result is IEnumerator)
				StartCoroutine((IEnumerator)result);
		}
	}

	public sealed class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		// World position: the parent's position plus localPosition.
		public Vector3 position
		{
			// Unlike in Unity, the parent's rotation and scale do not affect the world position.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public Transform root
		{
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers);
		}

		public Transform Find(string childName)
		{
			// Only direct children are searched, by exact name; Unity's Find also takes a path
			// such as a/b.
			foreach (Transform child in children)
				if (child.name == childName)
					return child;
			return null;
		}
	}
}
