// Stands in for the Unity engine: Application, scene loading, PlayerPrefs, Debug, RenderSettings, WWW and JsonUtility.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsPlayer = 2, Android = 11 }

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.WindowsPlayer;
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>The scene is replaced at the end of this frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }

		/// <summary>Progress rises 0.1 a frame to 0.9, held there while allowSceneActivation is false; then the scene loads.</summary>
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation { scene = levelName };
			Engine.asyncOps.Add(op);
			return op;
		}

		public static float GetStreamProgressForLevel(string levelName) => 1f;
		/// <summary>
		/// Only prints the URL; Unity opens it in the device's browser or handler.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("[Application] OpenURL " + url); }
		public static void Quit() { Console.WriteLine("[Application] Quit"); Engine.quit = true; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		internal int steps;
		internal bool done;
		public bool isDone => done;
		public float progress => done ? 1f : steps / 10f;
		public bool allowSceneActivation { get; set; } = true;
		internal AsyncOperation() { }
	}

	/// <summary>In memory for the process (until Host.Reset).</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) => values.ContainsKey(key);
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message?.ToString() ?? "Null"); }
		public static void LogError(object message) { Console.WriteLine("Error: " + (message?.ToString() ?? "Null")); }
		/// <summary>
		/// Draws nothing; Unity draws the ray in the editor's Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class RenderSettings
	{
		internal static readonly Color defaultFog = new Color(0.5f, 0.5f, 0.5f, 1f);
		public static Color fogColor { get; set; } = defaultFog;
	}

	/// <summary>Starts an HTTP GET at once; a coroutine that yields it resumes when it is done.</summary>
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		volatile bool done;
		string body = "";

		public WWW(string url)
		{
			// Only absolute http and https URLs start a request; any other, such as a file URL
			// that Unity's WWW can read, sets the error at once.
			if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
			{
				error = "malformed URL";
				done = true;
				return;
			}
			http.GetStringAsync(uri).ContinueWith(t =>
			{
				if (t.IsCompletedSuccessfully) body = t.Result;
				else error = t.Exception?.InnerException?.Message ?? "request failed";
				done = true;
			});
		}

		public bool isDone => done;
		public string text => done ? body : "";
		/// <summary>Null while the request runs and after it succeeds.</summary>
		public string error { get; private set; }
	}

	/// <summary>Public fields only, through System.Text.Json.</summary>
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions
		{
			IncludeFields = true,
			Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
			TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { FieldsOnly } },
		};

		/// <summary>
		/// Keeps only public fields, since IncludeFields adds no others, and drops NonSerialized
		/// ones; Unity's JsonUtility also writes private fields marked SerializeField.
		/// </summary>
		static void FieldsOnly(JsonTypeInfo info)
		{
			if (info.Kind != JsonTypeInfoKind.Object) return;
			for (int i = info.Properties.Count - 1; i >= 0; i--)
				if (!(info.Properties[i].AttributeProvider is FieldInfo f) || f.IsDefined(typeof(NonSerializedAttribute), false))
					info.Properties.RemoveAt(i);
		}

		public static T FromJson<T>(string json)
		{
			if (string.IsNullOrWhiteSpace(json)) throw new ArgumentException("JSON parse error: The document is empty.");
			try { return JsonSerializer.Deserialize<T>(json, options); }
			catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message); }
		}

		public static string ToJson(object obj) => obj is null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), options);
	}
}
