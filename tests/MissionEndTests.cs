/*
 * Plays mission scenes through the Sniper, Play and Host helpers, and checks firing, results,
 * failure offers, enemy fire and the tutorial through saved values, labels and alphas. Two tests
 * build their own scene for a button class that no game scene holds. Started and Complete stage a
 * level: they start it and wait for play, then set its kill, headshot and shot counts and call
 * LevelUp, so the result screen is worked out from those counts. Device dialogs outlive a scene,
 * so Dispose answers No until none is open, and one theory calls it first as well.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Jobs 18 to 21: the fire buttons, mission complete, mission fail, enemy fire and the tutorial.</summary>
public class MissionEndTests : IDisposable
{
	/// <summary>Device dialogs outlive a scene: none is left open for the next test.</summary>
	public void Dispose()
	{
		while (NativeDialog.Open != null)
			NativeDialog.Answer(MNDialogResult.NO);
	}

	static GameManager Game => Sniper.Game;

	[Fact]
	public void OnAndroidATouchOnTheFireButtonShootsAndClosesHintSix()
	{
		Sniper.Zoomed(help: true);
		Host.SetPlatform(RuntimePlatform.Android);
		Play.Wait(2);
		Assert.Equal(0.5f, Sniper.Alpha("Help_6"));
		// A touch that begins on the fire button's centre, followed by a frame with no touches, is
		// one shot: bullets drop from 50 to 49, enemy 1 dies and hint 6 fades out.
		Host.SetTouches(new Touch { position = Program.Centre("Fire_Button"), phase = TouchPhase.Began });
		Host.Frame();
		Host.SetTouches();
		Host.Frame();
		Assert.Equal(49, PlayerPrefs.GetInt(MyGameEnums.Total_Bullets));
		Assert.True(Sniper.Enemy(1).Is_Dead);
		Assert.Equal(0, Sniper.Alpha("Help_6"));
	}

	/// <summary>The virtual button is in no scene of the game; this one holds it alone.</summary>
	[Fact]
	public void TheVirtualButtonIsPressedInsideAndReleasedAnywhere()
	{
		Host.Reset();
		Host.RegisterScene("ButtonTest", () =>
		{
			GameObject obj = new GameObject("Fire1");
			obj.transform.localPosition = new Vector3(0.5f, 0.5f, 0);
			obj.transform.localScale = new Vector3(0.2f, 0.2f, 1);
			obj.AddComponent<GUITexture>();
			obj.AddComponent<Button>();
		});
		Host.LoadScene("ButtonTest");
		// (100,100) lies outside the small texture in the middle and (640,360) inside it, as the
		// asserts show.
		Host.Press(new Vector2(100, 100));
		Host.Frame();
		Assert.False(VirtualButton.Get("Fire1").IsPressed);
		Host.Release(new Vector2(100, 100));
		Host.Press(new Vector2(640, 360));
		Host.Frame();
		Assert.True(VirtualButton.Get("Fire1").IsPressed);
		// A release away from the button still lets it go: a press must start inside, but it may
		// end anywhere.
		Host.Release(new Vector2(100, 100));
		Host.Frame();
		Assert.False(VirtualButton.Get("Fire1").IsPressed);
	}

	/// <summary>TouchButton: no factory of the game makes one, so the test does.</summary>
	[Fact]
	public void TheTouchButtonPressesOnABeganTouchInsideAndReleasesWhenNoneIs()
	{
		Host.Reset();
		// The true argument lets Activator use a non-public constructor.
		AbstractButton button = (AbstractButton)Activator.CreateInstance(typeof(Button).Assembly.GetType("TouchButton"), true);
		button.Enable("Jump", false, new Rect(0, 0, 100, 100));
		// Each call sets one touch at height 50, runs a frame and calls Update directly, because
		// the button is in no scene.
		bool Touched(float x, TouchPhase phase)
		{
			Host.SetTouches(new Touch { position = new Vector2(x, 50), phase = phase });
			Host.Frame();
			button.Update();
			return VirtualButton.Get("Jump").IsPressed;
		}
		// A move inside with no began touch does not press. Began presses, moving inside holds the
		// press, and moving to x 500, outside the 100-wide rect, releases it.
		Assert.False(Touched(50, TouchPhase.Moved));
		Assert.True(Touched(50, TouchPhase.Began));
		Assert.True(Touched(50, TouchPhase.Moved));
		Assert.False(Touched(500, TouchPhase.Moved));
		button.Disable();
	}

	[Fact]
	public void KillingEveryEnemyCompletesTheMission()
	{
		Sniper.Zoomed();
		PlayerPrefs.SetInt(MyGameEnums.Total_HeadShots, 27);
		Sniper.Shoot();
		// Enemy 2 stands 5 degrees right, enemy 3 five left.
		Sniper.Aim(1, 0);
		Sniper.Shoot();
		Sniper.Aim(-2, 0);
		Sniper.Shoot();
		Assert.True(Game.Is_MissionComp);
		// The check that each kill runs, once more inside the 2 s before the result screen, counts nothing twice.
		Game.Check_MC();
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// The log replaces the console only around the wait, and finally restores the console even
		// if the wait throws.
		try { Play.Wait(12); }
		finally { Console.SetOut(console); }
		Assert.Contains("unlocked ACHIEVEMENT_ID_5", log.ToString());
		Assert.DoesNotContain("unlocked ACHIEVEMENT_ID_7", log.ToString());
		Assert.True(Game.Is_MissionDone);
		// Three kills from three bullets give 100% accuracy, 3 headshots, and 300 as money, cash
		// and best score.
		Assert.Equal("300", Sniper.Text("Text_Money"));
		Assert.Equal("100%", Sniper.Text("Text_Accuracy"));
		Assert.Equal("3", Sniper.Text("Text_HeadShot"));
		Assert.Equal(1, Sniper.Alpha("Star3"));
		Assert.Equal(300, PlayerPrefs.GetInt(MyGameEnums.Total_Cash));
		Assert.Equal(300, PlayerPrefs.GetInt(MyGameEnums.BestLevelScore));
		Assert.Equal(1, PlayerPrefs.GetInt(MyGameEnums.Total_FullAccuracyLevels));
		Play.Click("Btn_Next");
		Assert.Equal("Loading_T1", Application.loadedLevelName);
		// CameFrom 1 with Menu as the target is what the menu reads to reopen the level list.
		Assert.Equal(1, PlayerPrefs.GetInt(MyGameEnums.CameFrom));
		Assert.Equal("Menu", Loading_RS.levelName);
	}

	static void Started(string theme, int level)
	{
		Play.Mission(theme, level);
		Play.Wait(4.5f);
	}

	/// <summary>The level's enemies killed with these headshots and bullets, and its result screen in.</summary>
	static void Complete(int headshots, int fired)
	{
		// Level_EnemyCounts is indexed from 0 while SelectedLevel counts from 1, so level 1 reads
		// entry 0.
		Game.Count_KilledEnmy = LevelManager.myScript.Level_EnemyCounts[LevelManager.myScript.SelectedLevel - 1];
		Game.Count_HeadShots = headshots;
		Game.Count_FiredBullets = fired;
		Game.LevelUp();
		Play.Wait(3);
	}

	/// <summary>Level 1 has 3 enemies: 2 headshots are enough, 3 kills from 4 bullets are accurate.
	/// Theme 1's level 1 has three stars unless the row is about it.</summary>
	[Theory]
	[InlineData("Theme1_1", 3, 3, 0, 123, 3, 1, 2)]
	[InlineData("Theme1_1", 3, 3, 123, 123, 0, 4, 4)]
	[InlineData("Theme1_1", 2, 5, 0, 13, 2, 1, 2)]
	[InlineData("Theme1_1", 2, 5, 12, 13, 0, 1, 2)]
	[InlineData("Theme1_1", 0, 4, 0, 12, 2, 1, 2)]
	[InlineData("Theme1_1", 0, 5, 123, 123, 0, 1, 2)]
	[InlineData("Theme3_1", 3, 3, 0, 123, 3, 1, 2)]
	[InlineData("Theme2_1", 0, 5, 0, 1, 1, 1, 2)]
	public void TheResultRecordsStarsAndUnlocksTheNextLevelOnce(string theme, int headshots, int fired, int stored, int code, int added, int open, int after)
	{
		// theme[5] is the theme digit, so Theme1_1 gives slot 0, Theme2_1 slot 20 and Theme3_1
		// slot 40.
		int slot = 20 * (theme[5] - '1');
		string unlocked = "Ul_Level" + theme[5] + "_Count";
		Started(theme, 1);
		// This is written before the row's own slot, so in Theme1 rows the stored value overwrites
		// it.
		PlayerPrefs.SetInt(MyGameEnums.LevelStars[0], 123);
		PlayerPrefs.SetInt(MyGameEnums.LevelStars[slot], stored);
		PlayerPrefs.SetInt(MyGameEnums.TotalStars, 10);
		PlayerPrefs.SetInt(unlocked, open);
		PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels, 3);
		Complete(headshots, fired);
		Assert.Equal(code, PlayerPrefs.GetInt(MyGameEnums.LevelStars[slot]));
		Assert.Equal(10 + added, PlayerPrefs.GetInt(MyGameEnums.TotalStars));
		Assert.Equal(after, PlayerPrefs.GetInt(unlocked));
		// Row one traced: stored 0 becomes 123, stars go from 10 to 13, open goes from 1 to 2, and
		// the total goes from 3 to 3 + 2 - 1 = 4. Row two already holds 123 with open 4, so it
		// adds nothing.
		Assert.Equal(3 + after - open, PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels));
	}

	[Theory]
	[InlineData(1, null)]
	[InlineData(3, "Unlock All Levels")]
	[InlineData(4, "Unlock All Guns")]
	[InlineData(12, "Share")]
	public void SharingAndUnlockOffersOnTheirLevels(int level, string dialog)
	{
		// Closes any dialog left over before this row, because Open is read at the end.
		Dispose();
		Started("Theme1_1", level);
		Complete(0, 5);
		Assert.Equal(dialog, NativeDialog.Open?.title);
	}

	/// <summary>The rate and share popups, as a uGUI button opens them: Yes rates at once, No (not again this
	/// session) and Later answer once they have faded in after 3 s, and Cancel closes the share popup.</summary>
	[Theory]
	[InlineData("Rate_Popup_On", "Btn_YesRate", 1, "true", false)]
	[InlineData("Rate_Popup_On", "Btn_NoRate", 4, "", true)]
	[InlineData("Rate_Popup_On", "Btn_LaterRate", 4, "", false)]
	[InlineData("Share_Popup_On", "Btn_Cancel", 1, "", false)]
	public void ThePopupsAnswersCloseThem(string open, string answer, float wait, string rated, bool notAgain)
	{
		Started("Theme1_1", 1);
		// Reset first, since No sets this static and it outlives the scene.
		GameManager.Is_RatePopUPOnGame = false;
		Program.Call("GameManager", open, null);
		// The rate popup needs 4 s to fade in before No or Later can answer; Yes and Cancel are
		// tapped after 1 s.
		Play.Wait(wait);
		Assert.True(Game.Is_PopUpShowing);
		Play.Click(answer);
		Play.Wait(1);
		Assert.False(Game.Is_PopUpShowing);
		// A closed panel has no width on screen.
		Assert.True(Host.Find(open == "Rate_Popup_On" ? "Panel_Rate" : "Panel_Share").GetComponent<GUITexture>().GetScreenRect().width <= 0);
		Assert.Equal(rated, PlayerPrefs.GetString(MyGameEnums.RatingPopUP));
		Assert.Equal(notAgain, GameManager.Is_RatePopUPOnGame);
	}

	[Fact]
	public void ABossLevelEndsWithItsBossAFleeingLevelWithItsClock()
	{
		Started("Theme1_1", 3);
		// On level 3, four normal kills bring out Boss_3 but do not complete the mission; the boss
		// kill does.
		Game.Count_KilledEnmy = 4;
		Game.Check_MC();
		Assert.True(Host.Find("Boss_3").activeInHierarchy);
		Assert.False(Game.Is_MissionComp);
		Game.Count_KilledEnmyBoss = 1;
		Game.Count_FiredBullets = 5;
		Game.Check_MC();
		Play.Wait(3);
		Assert.True(Game.Is_MissionDone);

		// Level 5 completes on five kills but counts as done only when its clock runs out, and a
		// clock at 0 after completion offers no health video.
		Started("Theme1_1", 5);
		Game.Count_KilledEnmy = 5;
		Game.Count_FiredBullets = 5;
		Game.Check_MC();
		Play.Wait(3);
		Assert.True(Game.Is_MissionComp);
		Assert.False(Game.Is_MissionDone);
		TimerScript.myScript.TimerTime = 0.5f;
		Play.Wait(3);
		Assert.True(Game.Is_MissionDone);
		Assert.False(Host.Find("Panel_HealthVideo").activeSelf);
	}

	[Theory]
	[InlineData("Btn_Hm", "Menu", 0, 5)]
	[InlineData("Btn_Retry", "Theme1_1", 9, 2)]
	public void RetryAndHomeOnTheResultScreen(string button, string level, int cameFrom, int page)
	{
		Started("Theme1_1", 1);
		Complete(0, 3);
		// Set before the tap so the asserts show what each button writes: Home sets CameFrom 0 and
		// page 5 for the menu, while Retry keeps 9 and 2 and reloads the level.
		PlayerPrefs.SetInt(MyGameEnums.CameFrom, 9);
		LoadingScreenManager.LoadingPage = 2;
		Play.Click(button);
		Assert.Equal("Loading_T1", Application.loadedLevelName);
		Assert.Equal(level, Loading_RS.levelName);
		Assert.Equal(cameFrom, PlayerPrefs.GetInt(MyGameEnums.CameFrom));
		Assert.Equal(page, LoadingScreenManager.LoadingPage);
	}

	[Fact]
	public void WithNoHealthLeftDecliningTheVideoFailsTheMission()
	{
		Sniper.Zoomed();
		GameManager.Count_LevelFail = 0;
		// Only gun 0 is owned, which together with a fail count of 0 makes the fail screen offer
		// the single gun.
		for (int i = 0; i < 10; i++)
			PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[i], i == 0 ? "true" : "false");
		// A shot at the scenery alerts the enemies, and 25 s of their fire empties the player's
		// health.
		Sniper.Aim(2, 0);
		Sniper.Shoot();
		Play.Wait(25);
		Assert.Equal(0, Game.Player_Health);
		Assert.True(Host.Find("Panel_HealthVideo").activeSelf);
		Game.Call_LfRejectdVideo();
		Play.Wait(3);
		Assert.True(Game.Is_MissionFail);
		Assert.Equal(0.5f, Sniper.Alpha("Lf_Text_Health"));
		Assert.True(Host.Find("SingleGunPopUp").activeSelf);
		Assert.False(Host.Find("UnlockAllGunsPopUp").activeSelf);
		Play.Click("Btn_Retry_LF");
		Assert.Equal("Loading_T1", Application.loadedLevelName);
		// CameFrom 4 makes the menu open the loadout for the saved theme and level.
		Assert.Equal(4, PlayerPrefs.GetInt(MyGameEnums.CameFrom));
		Assert.Equal("Menu", Loading_RS.levelName);
	}

	/// <summary>Out of time or (as above, by enemy fire) of health: the video revives, else the mission fails.</summary>
	[Theory]
	[InlineData(false, true)]
	[InlineData(true, true)]
	[InlineData(true, false)]
	public void TheVideoOfferRevivesOrFails(bool byTime, bool watch)
	{
		Started("Theme1_1", 1);
		if (byTime)
			TimerScript.myScript.TimerTime = 0.5f;
		else
			Game.Player_Health = 0;
		Play.Wait(1);
		Assert.True(Host.Find("Panel_HealthVideo").activeSelf);
		if (!watch)
			Game.Call_LfRejectdVideo();
		else if (byTime)
			Game.OnHTimeVideo();
		else
			Game.OnHelathVideo();
		Play.Wait(1.5f);
		Assert.False(Host.Find("Panel_HealthVideo").activeSelf);
		Assert.Equal(!watch, Game.Is_MissionFail);
		Assert.Equal(!watch, TimerScript.myScript.Is_LevelFailByTime);
		// After the time video health stays 100 and the clock is about 28.5 s; after the health
		// video health is 55 and the clock about 118; declining the time offer leaves the clock at
		// 0.
		Assert.Equal(byTime ? 100 : 55, Game.Player_Health);
		Assert.Equal(byTime ? (watch ? 28.5f : 0) : 118, TimerScript.myScript.TimerTime, 0.2f);
	}

	/// <summary>At 0 s a health video does not end the offer; declining it then fails the mission by time.</summary>
	[Fact]
	public void AtZeroTheClockKeepsTheOfferOpenUntilItFailsByTime()
	{
		Started("Theme3_1", 1);
		TimerScript.myScript.TimerTime = 0.5f;
		Play.Wait(1);
		Game.OnHelathVideo();
		Play.Wait(1);
		// The health video adds 55 to the full 100, yet the panel stays open because the clock is
		// still at 0.
		Assert.Equal(155, Game.Player_Health);
		Assert.True(Host.Find("Panel_HealthVideo").activeSelf);
		Game.Call_LfRejectdVideo();
		Play.Wait(2);
		Assert.True(Game.Is_MissionFail);
		// The mission failed by time, so the time text shows and the health text does not.
		Assert.Equal(0.5f, Sniper.Alpha("Lf_Text_Time"));
		Assert.Equal(0f, Sniper.Alpha("Lf_Text_Health"));
	}

	[Theory]
	[InlineData(2, "false", true, false)]
	[InlineData(0, "false", false, true)]
	[InlineData(0, "true", false, false)]
	public void EveryThirdFailureOffersTheGunsElseTheSingleGun(int failed, string gun5, bool allGuns, bool single)
	{
		Started("Theme1_1", 1);
		for (int i = 1; i < 10; i++)
			PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[i], i == 5 ? gun5 : "false");
		// A count of 2 makes this the third failure, which offers all guns; on a first failure the
		// single gun is offered only while gun 5 is not owned.
		GameManager.Count_LevelFail = failed;
		Game.Call_LfRejectdVideo();
		Play.Wait(3.5f);
		Assert.Equal(allGuns, Host.Find("UnlockAllGunsPopUp").activeSelf);
		Assert.Equal(single, Host.Find("SingleGunPopUp").activeSelf);
	}

	/// <summary>A shot at the scenery alerts the three enemies of level 1; each fires 5 every 3 seconds.</summary>
	[Theory]
	[InlineData(20, 5, 100)]
	[InlineData(7, 0, 92)]
	public void ArmourTakesTheEnemiesFireFirst(float armour, float armourLeft, float health)
	{
		Sniper.Zoomed();
		PlayerPrefs.SetFloat(MyGameEnums.Armour_Strength[0], armour);
		Play.Wait(4);
		Assert.Equal(100, Game.Player_Health);
		Sniper.Aim(2, 0);
		Sniper.Shoot();
		Play.Wait(2.5f);
		// Three enemies at 5 each deal 15. Armour 20 keeps 5 and health stays 100; armour 7 is
		// used up and the other 8 take health down to 92.
		Assert.Equal(armourLeft, PlayerPrefs.GetFloat(MyGameEnums.Armour_Strength[0]));
		Assert.Equal(health, Game.Player_Health);
		Assert.True(Host.Find("Blood_Effect1").activeSelf);
	}

	[Theory]
	[InlineData(60, 4)]
	[InlineData(100, 5)]
	public void AHealthPackRefillsHealth(float health, int packs)
	{
		Sniper.Zoomed();
		Game.Player_Health = health;
		// From 60 a pack refills health to 100 and the count drops from 5 to 4; at 100 the tap
		// uses no pack.
		Play.Click("Btn_Health");
		Assert.Equal(100, Game.Player_Health);
		Assert.Equal(packs, PlayerPrefs.GetInt(MyGameEnums.Total_HealthPacks));
		Assert.Equal("" + packs, Sniper.Text("Text_HealthPacks"));
	}

	[Fact]
	public void TheTutorialShowsItsHintsInOrder()
	{
		BulletScript.HeadShotsCount = 1;
		Play.Mission("Theme1_1", 1, help: true);
		PlayerPrefs.SetInt(MyGameEnums.Total_Bullets, 50);
		Play.Wait(5.5f);
		Assert.True(Host.Find("Level_Help").activeSelf);
		Assert.False(Host.Find("Level_1").activeSelf);
		Assert.Equal(0.5f, Sniper.Alpha("Help_4"));
		Play.Click("Btn_Zoom");
		Play.Wait(3);
		Assert.Equal(0, Sniper.Alpha("Help_4"));
		Assert.Equal(0.5f, Sniper.Alpha("Help_6"));
		// Until the shot the zoom button waits.
		Play.Click("Btn_Zoom");
		Assert.Equal(0.5f, Sniper.Alpha("Help_6"));
		// The shot kills enemy 1 and brings up hint 7. The next zoom tap closes it and stores that
		// help is no longer needed.
		Sniper.Shoot();
		Assert.True(Sniper.Enemy(1).Is_Dead);
		Assert.Equal(0.5f, Sniper.Alpha("Help_7"));
		Play.Click("Btn_Zoom");
		Assert.Equal(0, Sniper.Alpha("Help_7"));
		Assert.Equal("false", PlayerPrefs.GetString(MyGameEnums.Help_Need));
		Assert.False(Help_Manager.myScript.Is_HelpShowing);
	}
}
