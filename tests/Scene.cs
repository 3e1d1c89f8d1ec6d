// What the tests share: a fresh scene per test, a button maker, and the web check's two answers.
// The engine's state is static, so the tests run one at a time.
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene : IDisposable
{
	// A closed loopback port: the web check answers "offline" and nothing leaves the machine.
	public const string Offline = "http://127.0.0.1:9";

	protected Scene()
	{
		Environment.SetEnvironmentVariable("http_proxy", Offline);
		Player.Reset();
		Screen.SetResolution(800, 480, false);
	}

	// A script that threw is logged and the frame went on, as in Unity; here that fails the test.
	public void Dispose()
	{
		Assert.DoesNotContain(Player.log, line => line.Contains("Exception: "));
	}

	// A GUITexture object with T, its size and place set from screen ratios, and every texture field
	// filled with blank art named after the field: buttonUp gives "buttonUp0" and "buttonUp1".
	public static T Button<T>(float x, float y) where T : MonoBehaviour
	{
		GameObject gameObject = new GameObject(typeof(T).Name);
		gameObject.AddComponent<GUITexture>();
		T button = gameObject.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(Texture2D[]))
				field.SetValue(button, new[] { Showroom.Art(field.Name + "0"), Showroom.Art(field.Name + "1") });
			else if (field.FieldType == typeof(Texture2D))
				field.SetValue(button, Showroom.Art(field.Name));
			else if (field.Name.StartsWith("rapp"))
				field.SetValue(button, field.Name.EndsWith("XPos") ? x : field.Name.EndsWith("YPos") ? y : 0.1f);
		return button;
	}

	// Sets a scene link the way the editor would, for buttons whose classes share field names.
	public static T Set<T>(T target, string field, object value)
	{
		typeof(T).GetField(field).SetValue(target, value);
		return target;
	}

	public static string Shown(Component component)
	{
		return component.guiTexture.texture.name;
	}

	public static void Wait(float seconds)
	{
		for (float t = 0; t < seconds - 0.001f; t += 0.05f)
			Player.Frame(0.05f);
	}

	// Runs frames until the condition holds, as a web answer takes real time.
	public static void FramesUntil(Func<bool> done)
	{
		for (int i = 0; i < 1000 && !done(); i++)
		{
			Player.Frame();
			Thread.Sleep(10);
		}
		Assert.True(done());
	}

	// A loopback listener that answers 200 to every request, used as the proxy while it lives.
	public sealed class Online : IDisposable
	{
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

		public Online()
		{
			listener.Start();
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			new Thread(Answer) { IsBackground = true }.Start();
		}

		void Answer()
		{
			try
			{
				while (true)
					using (TcpClient client = listener.AcceptTcpClient())
					{
						NetworkStream stream = client.GetStream();
						stream.Read(new byte[4096], 0, 4096);
						byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
						stream.Write(answer, 0, answer.Length);
					}
			}
			catch (Exception)
			{
				// Stopped by Dispose.
			}
		}

		public void Dispose()
		{
			listener.Stop();
			Environment.SetEnvironmentVariable("http_proxy", Offline);
		}
	}
}
