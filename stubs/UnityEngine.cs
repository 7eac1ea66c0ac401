// Plain stand-in for the Unity engine, which runs only in its own editor: only the members the
// scripts and the start call, so they build and run under the .NET SDK.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum LogType { Log }

	public class Object
	{
		// Every component added so far: the scene.
		public static List<Component> scene = new List<Component>();
		public string name;

		public static Object FindObjectOfType(Type type) => scene.Find(type.IsInstanceOfType);

		// No scene is ever loaded here, so nothing is destroyed.
		public static void DontDestroyOnLoad(Object target) { }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		public void SendMessage(string method) => gameObject.components.ForEach(c => c.Call(method));
	}

	public class MonoBehaviour : Component { }

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public bool activeSelf = true;

		public GameObject(string name) { this.name = name; }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			scene.Add(c);
			c.Call("OnEnable");
			c.Call("Start");
			return c;
		}

		public void SetActive(bool value)
		{
			if (value != activeSelf)
				components.ForEach(c => c.Call(value ? "OnEnable" : "OnDisable"));
			activeSelf = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
			Application.logMessageReceived?.Invoke(message + "", Environment.StackTrace, LogType.Log);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static Action<string, string, LogType> logMessageReceived;
	}

	// Kept in memory; Save writes it to a file in the working folder, read back on the next start.
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs = File.Exists(path)
			? File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out var v) ? int.Parse(v) : defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value + "";
		public static string GetString(string key) => prefs.TryGetValue(key, out var v) ? v : "";
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void Save() => File.WriteAllLines(path, prefs.Select(p => p.Key + "\t" + p.Value));
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class Dropdown
	{
		public int value;
	}
}
