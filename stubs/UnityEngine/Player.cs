// The host side of the engine stand-in: what the Unity player does. It keeps the scene, runs frames
// (Awake, Start, Update, coroutines, LateUpdate, then pending Destroys), feeds touches and keys, and
// records what the scripts ask of the application. See shared/HOST.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal WWW download;
		internal double resumeAt;
		internal int steppedFrame;
	}

	public static class Player
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly Color daylight = new Color(1, 1, 1, 1);
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<UnityEngine.Touch> nextTouches = new List<UnityEngine.Touch>();
		static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
		static double clock;
		static int frame;

		public static readonly List<string> log = new List<string>();
		public static readonly List<string> loads = new List<string>();
		public static readonly List<string> openedUrls = new List<string>();
		public static bool quit;

		// What MobclixAndroid.getScreenDensity reports; 0 is "not reported".
		public static float density;

		public static void Frame(float seconds = 1f / 60)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			Input.current = nextTouches.ToArray();
			nextTouches.Clear();
			Input.keysDown.UnionWith(nextKeys);
			nextKeys.Clear();

			// Unlike the Unity player, this never calls OnEnable, OnDisable or OnDestroy, neither
			// in a frame nor when an object is destroyed.
			foreach (MonoBehaviour behaviour in Behaviours())
				if (!behaviour.awoken && Live(behaviour))
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.awoken && !behaviour.started && behaviour.enabled && Live(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.started && behaviour.enabled && Live(behaviour))
					Call(behaviour, "Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
				Resume(coroutine);
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.started && behaviour.enabled && Live(behaviour))
					Call(behaviour, "LateUpdate");

			foreach (Object obj in destroyQueue.ToArray())
				if (obj is GameObject)
				{
					GameObject gameObject = (GameObject)obj;
					if (gameObject.transform.parentTransform != null)
						gameObject.transform.parentTransform.children.Remove(gameObject.transform);
					Remove(gameObject);
				}
				else
				{
					if (obj is Component)
						((Component)obj).gameObject.components.Remove((Component)obj);
					obj.destroyed = true;
				}
			destroyQueue.Clear();
			Input.current = new UnityEngine.Touch[0];
			Input.keysDown.Clear();
		}

		// A touch in the next frame's Input.touches.
		public static void Touch(Vector2 position, TouchPhase phase)
		{
			nextTouches.Add(new UnityEngine.Touch { position = position, phase = phase });
		}

		// A Began frame, then an Ended frame, at the centre of the element's screen rectangle.
		public static void Tap(GUIElement element)
		{
			Rect rect = element.GetScreenRect();
			Vector2 centre = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
			Touch(centre, TouchPhase.Began);
			Frame();
			Touch(centre, TouchPhase.Ended);
			Frame();
		}

		// GetKeyDown(key) is true during the next frame.
		public static void Key(KeyCode key)
		{
			nextKeys.Add(key);
		}

		// Takes the object and its children out of the scene, as a prefab asset.
		public static void Prefab(GameObject gameObject)
		{
			objects.Remove(gameObject);
			foreach (Transform child in gameObject.transform.children)
				Prefab(child.gameObject);
		}

		public static void Reset()
		{
			objects.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			PlayerPrefs.DeleteAll();
			clock = 0;
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			nextTouches.Clear();
			nextKeys.Clear();
			Input.current = new UnityEngine.Touch[0];
			Input.keysDown.Clear();
			log.Clear();
			loads.Clear();
			openedUrls.Clear();
			quit = false;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			RenderSettings.ambientLight = daylight;
			Physics.ignored.Clear();
			density = 0;
			RemoveAdsBilling.paid = false;
		}

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			if (Step(coroutine))
				coroutines.Add(coroutine);
			return coroutine;
		}

		// A coroutine stops when its object is deactivated or destroyed.
		internal static void StopCoroutines(GameObject gameObject)
		{
			coroutines.RemoveAll(c => Under(c.owner.transform, gameObject.transform));
		}

		static bool Under(Transform transform, Transform ancestor)
		{
			return transform == ancestor || (transform.parentTransform != null && Under(transform.parentTransform, ancestor));
		}

		static bool Step(Coroutine coroutine)
		{
			coroutine.steppedFrame = frame;
			if (!coroutine.routine.MoveNext())
				return false;
			// Only WWW and WaitForSeconds wait longer than one frame; any other yielded value, a
			// Coroutine included, resumes on the next frame, whereas Unity waits for a yielded
			// Coroutine to finish.
			object wait = coroutine.routine.Current;
			coroutine.download = wait as WWW;
			coroutine.resumeAt = wait is WaitForSeconds ? clock + ((WaitForSeconds)wait).seconds : 0;
			return true;
		}

		static void Resume(Coroutine coroutine)
		{
			if (!coroutine.owner || !coroutine.owner.gameObject.activeInHierarchy)
			{
				coroutines.Remove(coroutine);
				return;
			}
			if (coroutine.steppedFrame == frame || (coroutine.download != null && !coroutine.download.isDone) || clock + 1e-6 < coroutine.resumeAt)
				return;
			bool running;
			try
			{
				running = Step(coroutine);
			}
			catch (Exception e)
			{
				running = false;
				Report(e);
			}
			if (!running)
				coroutines.Remove(coroutine);
		}

		static void Remove(GameObject gameObject)
		{
			gameObject.destroyed = true;
			objects.Remove(gameObject);
			foreach (Component component in gameObject.components)
				component.destroyed = true;
			foreach (Transform child in gameObject.transform.children)
				Remove(child.gameObject);
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
				foreach (Component component in gameObject.components)
					if (component is MonoBehaviour)
						found.Add((MonoBehaviour)component);
			return found;
		}

		// An exception in a script is logged and the frame goes on, as in Unity.
		static void Call(MonoBehaviour behaviour, string methodName)
		{
			for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method == null)
					continue;
				try
				{
					behaviour.Invoke(method, null);
				}
				catch (Exception e)
				{
					Report(e);
				}
				return;
			}
		}

		static void Report(Exception e)
		{
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}
}
