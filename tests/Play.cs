using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a fresh process of the game: the start's scene builders, then a scene.
/// </summary>
static class Play
{
	public static void Start(string scene)
	{
		Host.Reset();
		Program.Register();
		Host.LoadScene(scene);
	}

	/// <summary>
	/// A mission scene as the menu leaves it: the level, the tutorial or not, past the first launch.
	/// </summary>
	public static void Mission(string theme, int level, bool help = false)
	{
		Host.Reset();
		Program.Register();
		PlayerPrefs.SetString(MyGameEnums.Is_NewGame, "False");
		PlayerPrefs.SetInt(MyGameEnums.Selected_Level, level);
		PlayerPrefs.SetString(MyGameEnums.Help_Need, help ? "true" : "false");
		Host.LoadScene(theme);
	}

	/// <summary>
	/// As Start(scene), with before() run on the fresh process ahead of the load (e.g. saved values).
	/// </summary>
	public static void Start(string scene, System.Action before)
	{
		Host.Reset();
		Program.Register();
		before();
		Host.LoadScene(scene);
	}

	public static void Click(string name)
	{
		Host.Click(Program.Centre(name));
	}

	public static void Wait(float seconds)
	{
		Host.Run(seconds);
	}
}
