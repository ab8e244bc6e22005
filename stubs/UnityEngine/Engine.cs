// Stand-in for the Unity engine's services: screen, time, scene loading, saved preferences, console
// and random numbers. There are no scenes to load and no pages to open: the requests are recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Set by the host.
	public static class Screen
	{
		public static int width = 800;
		public static int height = 640;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static int frameCount;
	}

	public static class Application
	{
		public static void LoadLevel(int index) { Host.levelsLoaded.Add(index); }

		public static void LoadLevel(string name) { Host.levelsLoaded.Add(name); }

		public static void OpenURL(string url) { Host.urlsOpened.Add(url); }

		public static void Quit() { Host.quitRequested = true; }
	}

	// Kept in memory; a missing key reads 0.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}
}
