// Stand-in for the Unity engine's static services and value types (not the engine itself): only
// what the game's scripts, the start and the tests use. Saved data is kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { saved[key] = value; }
		public static void SetFloat(string key, float value) { saved[key] = value; }
		public static void SetString(string key, string value) { saved[key] = value; }
		public static void DeleteAll() { saved.Clear(); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return (float)Engine.delta; } }
		public static float timeSinceLevelLoad { get { return (float)Engine.sinceLoad; } }
	}

	public static class Screen
	{
		public const int width = 800, height = 480;
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static void LoadLevel(int index) { Engine.Request(index); }
		public static void LoadLevelAsync(int index) { Engine.Request(index); }
		public static void OpenURL(string url) { Engine.Effect("open url " + url); }

		public static void Quit()
		{
			Engine.Effect("quit");
			Engine.quit = true;
		}
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
		public static int touchCount { get { return Engine.touches.Length; } }
		public static Touch[] touches { get { return Engine.touches; } }
	}

	public static class Mathf
	{
		/// <summary>Halves go to the even neighbour, as the engine rounds.</summary>
		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		public static int Range(int min, int max) { return source.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Effect("log: " + message); }
		public static void LogError(object message) { Engine.Effect("error: " + message); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return string.Format("{0:0},{1:0} {2:0}x{3:0}", x, y, width, height); }
	}

	public class RectOffset
	{
		public int top, bottom;
	}
}
