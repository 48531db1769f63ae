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

	public static void Click(string name)
	{
		Host.Click(Program.Centre(name));
	}

	public static void Wait(float seconds)
	{
		Host.Run(seconds);
	}
}
