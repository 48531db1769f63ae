// Stands in for the Unity engine's player loop: the host side that example/ and tests/ drive.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Frame order: input edges; Start for new ones; trigger checks; Update; Invoke callbacks due;
	/// coroutines; OnGUI; end of frame: pending Destroy, async loads, pending scene load.
	/// </summary>
	public static class Host
	{
		public static float FrameTime = 1f / 30f;

		public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }

		/// <summary>Application.LoadLevel(name), then frames until that load is done.</summary>
		public static void LoadScene(string name)
		{
			if (!Engine.scenes.ContainsKey(name)) throw new ArgumentException("No scene registered as " + name);
			int before = Engine.loads;
			Application.LoadLevel(name);
			for (int i = 0; !(Engine.loads > before && Application.loadedLevelName == name); i++)
			{
				if (i > 10000) throw new InvalidOperationException("Scene " + name + " did not load");
				Frame();
			}
		}

		public static void Frame()
		{
			Time.delta = FrameTime * Time.timeScale;
			Time.now += Time.delta;
			Time.frame++;
			Input.NextFrame();
			Engine.RunStarts();
			Physics.CheckTriggers();
			Engine.RunMessage("Update");
			Engine.RunInvokes();
			Engine.RunCoroutines();
			Engine.RunMessage("OnGUI");
			Engine.EndOfFrame();
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void Press(Vector2 screenPoint) { Input.mouseQueue.Add((true, screenPoint)); }
		public static void Release(Vector2 screenPoint) { Input.mouseQueue.Add((false, screenPoint)); }
		public static void Click(Vector2 screenPoint) { Press(screenPoint); Frame(); Release(screenPoint); Frame(); }
		public static void Key(KeyCode key) { Input.keyQueue.Add(key); }
		public static void Look(float dx, float dy) { Input.lookX += dx; Input.lookY += dy; }
		public static void SetTouches(params Touch[] touches) { Input.touchList = (Touch[])(touches ?? new Touch[0]).Clone(); }
		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
		public static void SetPlatform(RuntimePlatform p) { Application.platform = p; }
		public static bool QuitRequested => Engine.quit;

		/// <summary>A live object by name, active or not, the first made; null if none.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject o in Engine.objects)
				if (!o.destroyed && o._name == name)
					return o;
			return null;
		}

		/// <summary>A fresh process: everything dropped (no messages), PlayerPrefs, time, input and settings back to defaults.
		/// Registered scenes are kept.</summary>
		public static void Reset()
		{
			Engine.Reset();
			PlayerPrefs.values.Clear();
			Time.Reset();
			Input.Reset();
			Physics.Reset();
			SetScreen(1280, 720);
			SetPlatform(RuntimePlatform.WindowsPlayer);
			Application.loadedLevelName = "";
			RenderSettings.fogColor = RenderSettings.defaultFog;
			FrameTime = 1f / 30f;
		}
	}
}
