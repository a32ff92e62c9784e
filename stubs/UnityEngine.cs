// Stand-in for the Unity engine: the members that the scripts call; what a screen or speaker would show is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the whole routine at once and ignores what each yield returns, while Unity resumes
		/// a coroutine one step per frame or per awaited operation.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) { while (routine.MoveNext ()) ; }
	}

	public class GameObject (string name)
	{
		public string name = name;
		public bool activeSelf;
		List<Component> components = new List<Component> ();

		public void SetActive (bool value)
		{
			activeSelf = value;
			Console.WriteLine (name + (value ? " shown" : " hidden"));
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			// Awake runs here even when activeSelf is false, while Unity waits until the object is
			// active.
			Call (component, "Awake");
			return component;
		}

		// Calls the named method, private too, on the components that have it.
		public void SendMessage (string method) { components.ForEach (component => Call (component, method)); }

		static void Call (Component component, string method)
		{
			component.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, null);
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogWarning (object message) { Log (message); }
		public static void LogError (object message) { Log (message); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		// The key released this frame, set by the host.
		public static KeyCode? keyUp;

		public static bool GetKeyUp (KeyCode key) { return keyUp == key; }
	}

	public static class Random
	{
		public static int Range (int min, int max) { return System.Random.Shared.Next (min, max); }
	}

	public static class Application
	{
		public static int loadedLevel;
	}

	// A real HTTP POST, made at once.
	public class WWW
	{
		public string error, text;

		public WWW (string url, byte[] postData)
		{
			try {
				text = new HttpClient ().PostAsync (url, new ByteArrayContent (postData)).Result.Content.ReadAsStringAsync ().Result;
			} catch (Exception e) {
				error = e.GetBaseException ().Message;
			}
		}
	}

	public class AudioSource : Component
	{
		public void Play () { Console.WriteLine (gameObject.name + " played"); }
	}

	public class AndroidJavaClass (string className)
	{
		public void CallStatic (string method, params object[] args)
		{
			Console.WriteLine (className + "." + method + " (" + string.Join (", ", args) + ")");
		}
	}
}
