using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: does the host's part. It registers a builder for each scene the code loads, loads
/// Menu and plays one typed command a line from standard input until its end.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Register();
		Host.LoadScene("Menu");
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
				continue;
			Console.WriteLine("> " + line.Trim());
			try { Command(line); }
			catch (Exception e) { Console.WriteLine("! " + (e.InnerException ?? e).Message); }
		}
	}

	public static void Register()
	{
		Host.RegisterScene("Menu", MenuScene.Build);
		Host.RegisterScene("Loading_T1", LoadingScene.Build);
		foreach (string theme in new[] { "Theme1_1", "Theme2_1", "Theme3_1" })
			Host.RegisterScene(theme, MissionScene.Build);
	}

	/// <summary>
	/// click NAME, key KEY, look DX DY, wait SECONDS, call NAME METHOD [ARG], answer RESULT, show NAME.
	/// </summary>
	public static void Command(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w[0])
		{
		case "click":
			// A tap lands only on the screen: an element with no part on it can't be hit.
			Vector2 at = Centre(w[1]);
			if (at.x < 0 || at.y < 0 || at.x > Screen.width || at.y > Screen.height)
				Console.WriteLine("! " + w[1] + " is off screen");
			else
				Host.Click(at);
			break;
		case "key":
			Host.Key(Enum.Parse<KeyCode>(w[1], true));
			Host.Frame();
			break;
		case "look":
			Host.Look(Number(w[1]), Number(w[2]));
			Host.Frame();
			break;
		case "wait":
			Host.Run(Number(w[1]));
			break;
		case "call":
			Call(w[1], w[2], w.Length > 3 ? w[3] : null);
			Host.Frame();
			break;
		case "answer":
			if (!NativeDialog.Answer(Enum.Parse<MNDialogResult>(w[1], true)))
				Console.WriteLine("! no dialog is open");
			Host.Frame();
			break;
		case "show":
			Console.WriteLine(Show(w[1]));
			break;
		default:
			Console.WriteLine("! unknown command " + w[0]);
			break;
		}
	}

	static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static GameObject Named(string name)
	{
		GameObject obj = Host.Find(name);
		if (obj == null)
			throw new ArgumentException("no object named " + name);
		return obj;
	}

	/// <summary>
	/// The centre of the part of the named GUITexture that is on screen; with no such part, the
	/// centre of the whole, which lies off the screen.
	/// </summary>
	public static Vector2 Centre(string name)
	{
		Rect r = Named(name).GetComponent<GUITexture>().GetScreenRect();
		float left = Mathf.Clamp(r.x, 0, Screen.width), right = Mathf.Clamp(r.x + r.width, 0, Screen.width);
		float bottom = Mathf.Clamp(r.y, 0, Screen.height), top = Mathf.Clamp(r.y + r.height, 0, Screen.height);
		if (r.x >= Screen.width || r.x + r.width <= 0 || r.y >= Screen.height || r.y + r.height <= 0)
			return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		return new Vector2((left + right) / 2, (bottom + top) / 2);
	}

	/// <summary>
	/// What a uGUI button does: a public method of a component on the named object.
	/// </summary>
	public static void Call(string name, string method, string arg)
	{
		foreach (Component c in Named(name).GetComponentsInChildren(typeof(MonoBehaviour)))
		{
			if (c.gameObject.name != name)
				continue;
			foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (m.Name != method || ps.Length != (arg == null ? 0 : 1))
					continue;
				object[] args = arg == null ? new object[0] : new[] { ps[0].ParameterType.IsEnum ? Enum.Parse(ps[0].ParameterType, arg)
					: Convert.ChangeType(arg, ps[0].ParameterType, CultureInfo.InvariantCulture) };
				m.Invoke(c, args);
				return;
			}
		}
		throw new ArgumentException("no public method " + method + " on " + name);
	}

	/// <summary>
	/// A GUIText's text, or a GUITexture's alpha and screen rect.
	/// </summary>
	public static string Show(string name)
	{
		GameObject obj = Named(name);
		GUIText text = obj.GetComponent<GUIText>();
		if (text != null)
			return name + ": " + text.text;
		GUITexture tex = obj.GetComponent<GUITexture>();
		if (tex != null)
			return name + ": alpha " + tex.color.a.ToString("0.##", CultureInfo.InvariantCulture) + " rect " + tex.GetScreenRect();
		return name + ": active " + obj.activeInHierarchy;
	}
}
