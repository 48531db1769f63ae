/*
 * Runs the Loading_T1 scene and a scene holding only a LoadingPage on the host, and reads their
 * labels, page positions and pending load. LoadingToTheme1 rebuilds the host with the values the
 * menu's Play leaves behind: level 1, no help, the given page and Theme1_1 as the target. It then
 * loads the scene and runs one frame.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Jobs 12 and 13: the loading scene Loading_T1, and LoadingPage.</summary>
public class LoadingTests
{
	static string Text(string name) => Host.Find(name).GetComponent<GUIText>().text;

	/// <summary>Loading_T1 on its way to level 1 of Theme1_1, as the menu's Play leaves it.</summary>
	static void LoadingToTheme1(int page)
	{
		Host.Reset();
		Program.Register();
		PlayerPrefs.SetInt(MyGameEnums.Selected_Level, 1);
		PlayerPrefs.SetString(MyGameEnums.Help_Need, "false");
		LoadingScreenManager.LoadingPage = page;
		Loading_RS.levelName = "Theme1_1";
		Host.LoadScene("Loading_T1");
		Host.Frame();
	}

	[Fact]
	public void LoadingT1ShowsItsPageAndLoadsTheLevelOnlyAtHundredPercent()
	{
		LoadingToTheme1(3);
		for (int i = 0; i < 7; i++)
			Assert.Equal(i == 3 ? new Vector3(0, 1, 0) : new Vector3(100, 100, 100), Host.Find("LoadingPage" + i).transform.position);
		Play.Wait(0.5f);
		Assert.Equal("", Text("Text_Per"));
		string last = null;
		HashSet<string> shown = new HashSet<string>();
		// The 900-frame cap ends the loop if the level never loads; the loop also stops as soon as
		// the scene changes.
		for (int i = 0; i < 900 && Application.loadedLevelName == "Loading_T1"; i++)
		{
			last = Text("Text_Per");
			shown.Add(last);
			Host.Frame();
		}
		Assert.Equal("Theme1_1", Application.loadedLevelName);
		Assert.Equal("100%", last);
		// One step a tick: every count from 1% to 100% is shown, after the empty label.
		Assert.Equal(101, shown.Count);
	}

	[Fact]
	public void LoadLevelShowsTheRawProgressWhileItLoads()
	{
		LoadingToTheme1(0);
		Host.Find("Loading_RS").GetComponent<Loading_RS>().loadLevel("Theme1_1");
		List<string> shown = new List<string>();
		for (int i = 0; i < 30 && Application.loadedLevelName == "Loading_T1"; i++)
		{
			shown.Add(Text("Text_Per"));
			Host.Frame();
		}
		Assert.Equal("Theme1_1", Application.loadedLevelName);
		// loadLevel shows the progress value itself rather than a percentage: 0 at first, then 0.5
		// while loading.
		Assert.Equal("0", shown[0]);
		Assert.Contains("0.5", shown);
	}

	/// <summary>
	/// Reads the private _async field, which stays null until LoadingPage starts its load.
	/// </summary>
	static AsyncOperation Load(LoadingPage page) =>
		(AsyncOperation)typeof(LoadingPage).GetField("_async", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);

	/// <summary>LoadingPage is in no scene of the game; this one holds it alone.</summary>
	[Theory]
	[InlineData("Theme1_1", true)]
	[InlineData("", false)]
	public void LoadingPageLoadsItsLevelTwoSecondsIn(string level, bool loads)
	{
		Host.Reset();
		Program.Register();
		PlayerPrefs.SetInt(MyGameEnums.Selected_Level, 1);
		Host.RegisterScene("LoadingPageTest", () => new GameObject("LoadingPage").AddComponent<LoadingPage>());
		LoadingPage.LevelName = level;
		Host.LoadScene("LoadingPageTest");
		LoadingPage page = Host.Find("LoadingPage").GetComponent<LoadingPage>();
		Host.Frame();
		Assert.Equal("Loading ", Text("_loadingText"));
		Play.Wait(1.9f);
		// At 1.9 s no load has started; 3 s later one has, unless the level name is empty, in
		// which case the test scene stays loaded.
		Assert.Null(Load(page));
		Play.Wait(3);
		Assert.Equal(loads, Load(page) != null);
		Assert.Equal(loads ? "Theme1_1" : "LoadingPageTest", Application.loadedLevelName);
	}
}
