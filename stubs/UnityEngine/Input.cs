// Stands in for the Unity engine: Input, Touch, TouchPhase, KeyCode, Screen and Time (fed by the Host).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>What the host queued before a frame is seen during that frame; edges last one frame.</summary>
	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool down, up;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static float axisX, axisY;
		internal static Touch[] touchList = new Touch[0];
		internal static Vector3 accel;

		// Queued by the host for the next frame.
		internal static readonly List<(bool press, Vector2 at)> mouseQueue = new List<(bool, Vector2)>();
		internal static readonly List<KeyCode> keyQueue = new List<KeyCode>();
		internal static float lookX, lookY;

		public static Vector3 mousePosition => mouse;
		/// <summary>
		/// Only button 0 is ever reported in this stub, so any other button number gives false,
		/// unlike Unity, which also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		/// <summary>
		/// In this stub, any name other than "Mouse X" or "Mouse Y" gives 0, unlike Unity, which
		/// reports an error for an axis not set up in its input settings.
		/// </summary>
		public static float GetAxis(string axisName) => axisName == "Mouse X" ? axisX : axisName == "Mouse Y" ? axisY : 0f;
		public static int touchCount => touchList.Length;
		public static Touch[] touches => (Touch[])touchList.Clone();
		public static Touch GetTouch(int index) => touchList[index];
		public static Vector3 acceleration => accel;

		internal static void NextFrame()
		{
			down = up = false;
			foreach (var e in mouseQueue)
			{
				mouse = e.at;
				if (e.press) down = true;
				else up = true;
			}
			mouseQueue.Clear();
			keysDown.Clear();
			keysDown.UnionWith(keyQueue);
			keyQueue.Clear();
			axisX = lookX; axisY = lookY;
			lookX = lookY = 0f;
		}

		internal static void Reset()
		{
			mouse = Vector3.zero; down = up = false;
			keysDown.Clear(); keyQueue.Clear(); mouseQueue.Clear();
			axisX = axisY = lookX = lookY = 0f;
			touchList = new Touch[0];
			accel = Vector3.zero;
		}
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>
	/// This stub has no Stationary phase, so Ended and Canceled have lower numeric values here than
	/// in Unity.
	/// </summary>
	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public enum KeyCode { Escape = 27, Z = 122, RightControl = 305 }

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	/// <summary>Each frame time and deltaTime advance by Host.FrameTime * timeScale.</summary>
	public static class Time
	{
		internal static double now;
		internal static float delta;
		internal static int frame;
		public static float time => (float)now;
		public static float deltaTime => delta;
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;

		internal static void Reset() { now = 0; delta = 0f; frame = 0; timeScale = 1f; fixedDeltaTime = 0.02f; }
	}
}
