// Stand-in for UnityEngine's static services that src/ uses (Time, Screen, Input, PlayerPrefs,
// Application, Debug, RenderSettings, Physics, WWW, WaitForSeconds). The host side (Player) sets
// time, screen and input; PlayerPrefs live for the process; WWW makes a real HTTP GET.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 480;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			// Width and height change at once here; in Unity a resolution change takes effect only
			// when the current frame ends.
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static int touchCount { get { return current.Length; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void Save() { }
		public static void DeleteAll() { values.Clear(); }
	}

	// No scene files exist: a load is recorded in Player.loads and nothing else changes.
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";

		public static void LoadLevel(string name)
		{
			// Loading by name leaves loadedLevel as it was, and loading by index leaves
			// loadedLevelName as it was, whereas Unity updates both once a level loads.
			Player.loads.Add(name);
			loadedLevelName = name;
		}

		public static void LoadLevel(int index)
		{
			Player.loads.Add(index.ToString());
			loadedLevel = index;
		}

		public static void OpenURL(string url) { Player.openedUrls.Add(url); }
		public static void Quit() { Player.quit = true; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
			Player.log.Add(message + "");
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
			Player.log.Add(message + "");
		}
	}

	public static class RenderSettings
	{
		public static Color ambientLight = Player.daylight;
	}

	// No simulation: only the ignored layer pairs are kept.
	public static class Physics
	{
		internal static readonly HashSet<long> ignored = new HashSet<long>();

		static long Pair(int a, int b) { return ((long)Math.Min(a, b) << 32) | (uint)Math.Max(a, b); }

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			if (ignore)
				ignored.Add(Pair(layer1, layer2));
			else
				ignored.Remove(Pair(layer1, layer2));
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return ignored.Contains(Pair(layer1, layer2));
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// A real HTTP GET through the proxy that http_proxy names, read at each request.
	public sealed class WWW
	{
		/// <summary>
		/// Only isDone and error exist here; Unity's WWW also gives the downloaded text and bytes,
		/// which this request discards.
		/// </summary>
		readonly Task<string> request;

		public WWW(string url)
		{
			request = Task.Run(() => Get(url));
		}

		public bool isDone { get { return request.IsCompleted; } }

		// Null on a 2xx answer, else a message.
		public string error { get { return isDone ? request.Result : null; } }

		static async Task<string> Get(string url)
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
			HttpClientHandler handler = new HttpClientHandler { UseProxy = proxy != null, Proxy = proxy == null ? null : new WebProxy(proxy) };
			using (HttpClient client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) })
				try
				{
					using (HttpResponseMessage answer = await client.GetAsync(url).ConfigureAwait(false))
						return answer.IsSuccessStatusCode ? null : (int)answer.StatusCode + " " + answer.ReasonPhrase;
				}
				catch (Exception e)
				{
					return e.Message;
				}
		}
	}
}
