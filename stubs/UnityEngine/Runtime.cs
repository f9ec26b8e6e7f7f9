// Stand-in for the Unity engine (UnityEngine, Unity 4 API): time, levels, saved settings and the
// device (touches, gyroscope, screen, vibration). The host sets what a device would report.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1;
		/// <summary>Game time of this frame's start, in seconds.</summary>
		public static float time { get { return (float)Engine.scaledTime; } }
		public static float deltaTime { get; internal set; }
		/// <summary>0 freezes game time, and with it every WaitForSeconds.</summary>
		public static float timeScale { get { return scale; } set { scale = Math.Max(0, value); } }
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }
		/// <summary>Addresses given to OpenURL; nothing is opened.</summary>
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitCalled { get; private set; }

		/// <summary>Ends the current scene's objects and makes level the loaded one; statics stay.</summary>
		public static void LoadLevel(int level)
		{
			Debug.Log("LoadLevel(" + level + ")");
			Engine.ClearScene();
			loadedLevel = level;
		}

		public static void OpenURL(string url) { openedURLs.Add(url); }
		public static void Quit() { quitCalled = true; }

		internal static void Reset() { loadedLevel = 0; openedURLs.Clear(); quitCalled = false; }
	}

	/// <summary>Saved settings, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Touch(int fingerId, Vector2 position, TouchPhase phase)
		{
			this.fingerId = fingerId;
			this.position = position;
			this.phase = phase;
		}
		public int fingerId { get; private set; }
		public Vector2 position { get; private set; }
		public TouchPhase phase { get; internal set; }
	}

	public sealed class Gyroscope
	{
		public bool enabled;
		/// <summary>The device's attitude; the host sets it.</summary>
		public Quaternion attitude = Quaternion.identity;
	}

	public static class Input
	{
		static Touch[] current = new Touch[0];
		static Gyroscope device = new Gyroscope();

		public static int touchCount { get { return current.Length; } }
		public static Touch GetTouch(int index) { return current[index]; }
		public static Gyroscope gyro { get { return device; } }

		/// <summary>
		/// The fingers on the screen from the next frame on, as the device reports them. After a frame
		/// a Began or Moved touch is Stationary, and an Ended one is gone.
		/// </summary>
		public static void SetTouches(params Touch[] touches) { current = (Touch[])touches.Clone(); }

		internal static void EndFrame()
		{
			var kept = new List<Touch>();
			foreach (Touch t in current)
			{
				if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) continue;
				Touch held = t;
				held.phase = TouchPhase.Stationary;
				kept.Add(held);
			}
			current = kept.ToArray();
		}

		internal static void Reset() { current = new Touch[0]; device = new Gyroscope(); }
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
		public static int sleepTimeout = -2;

		internal static void Reset() { width = 1280; height = 720; orientation = ScreenOrientation.LandscapeLeft; sleepTimeout = -2; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class SystemInfo
	{
		/// <summary>Whether the device has a gyroscope; the host sets it.</summary>
		public static bool supportsGyroscope = true;
	}

	public static class QualitySettings
	{
		static int level;
		public static void SetQualityLevel(int index) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class Handheld
	{
		/// <summary>How many times the device has vibrated.</summary>
		public static int vibrations;
		public static void Vibrate() { vibrations++; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
