using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Taps on the Menu scene as the start builds it, and what the tests read back (shared by StoreTests).
/// </summary>
static class MenuPlay
{
	/// <summary>A fresh menu with the saved values set first, once its buttons have slid in.</summary>
	public static void Start(Action prefs = null)
	{
		Play.Start("Menu", prefs ?? (() => { }));
		Play.Wait(3);
	}

	/// <summary>
	/// Taps each named object in turn ("Escape" presses the back key), each after the last one's
	/// page has slid in and the store's input lock has passed.
	/// </summary>
	public static void Tap(string route)
	{
		foreach (string name in route.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			if (name == "Escape")
			{
				Host.Key(KeyCode.Escape);
				Host.Frame();
			}
			else
				Play.Click(name);
			Play.Wait(2.5f);
		}
	}

	public static int Page => Menu_TheMission.myScript.PageCount;
	public static int Int(string key) => PlayerPrefs.GetInt(key);
	public static string Text(string name) => Host.Find(name).GetComponent<GUIText>().text;
	public static float Alpha(string name) => Host.Find(name).GetComponent<GUITexture>().color.a;
	public static string Texture(string name) => Host.Find(name).GetComponent<GUITexture>().texture.name;
	public static bool Active(string name) => Host.Find(name).activeSelf;
	public static float Y(string name) => Host.Find(name).transform.localPosition.y;

	/// <summary>Cash, gold, bullets, health packs, the themes' open levels and the guns owned.</summary>
	public static string Saved() => string.Join(",", new[] { MyGameEnums.Total_Cash, MyGameEnums.Total_Gold,
		MyGameEnums.Total_Bullets, MyGameEnums.Total_HealthPacks, MyGameEnums.Ul_Level1_Count, MyGameEnums.Ul_Level2_Count,
		MyGameEnums.Ul_Level3_Count, MyGameEnums.Total_UlLevels }.Select(Int))
		+ "," + string.Concat(MyGameEnums.Ul_Sniper_Count.Select(k => PlayerPrefs.GetString(k)[0]));
}

/// <summary>Jobs 1, 2, 9, 10 and 11 of the Menu scene, from the start with taps and uGUI calls.</summary>
public class MenuTests : IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	public MenuTests()
	{
		Menu_TheMission.LevelSelectionCount = 0;
		ServerDataHandler.Instance.CommonData.Discount.isAvailable = false;
		PluginManager.Instance.BillingPaidForTests = false;
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		ServerDataHandler.Instance.CommonData.Discount.isAvailable = false;
	}

	static int Page => MenuPlay.Page;
	static void Tap(string route) => MenuPlay.Tap(route);
	static bool Playing(string sound) => Host.Find(sound).GetComponent<AudioSource>().isPlaying;

	// Job 1.
	[Fact]
	public void FirstLaunchSavesTheDefaultsShowsTheTotalsSlidesTheMenuInAndPlaysIntroThenMenuMusic()
	{
		Play.Start("Menu");
		Play.Wait(2);
		Assert.True(Playing("Sound_B4Menu"));
		Assert.False(Playing("Sound_Menu"));
		Play.Wait(2.5f);
		Assert.False(Playing("Sound_B4Menu"));
		Assert.True(Playing("Sound_Menu"));

		Assert.Equal("100,2,50,5,1,1,1,0,tfffffffff", MenuPlay.Saved());
		Assert.Equal("true,false,false,false,false,false", string.Join(",", MyGameEnums.Ul_Armour_Count.Select(k => PlayerPrefs.GetString(k))));
		Assert.Equal(new[] { 0, 0, 1 }, new[] { MyGameEnums.Selected_Sniper, MyGameEnums.Selected_Armour, MyGameEnums.Selected_Theme }.Select(MenuPlay.Int));
		Assert.Equal(new[] { "100", "2" }, new[] { MenuPlay.Text("Text_Money"), MenuPlay.Text("Text_Gold") });
		Assert.Equal(1, Page);
		Assert.Equal(new[] { 0.8f, 0f, 0f }, new[] { "Btn_Play", "Btn_Set", "Btn_Store" }.Select(b => Host.Find(b).transform.localPosition.x));
	}

	[Fact]
	public void SecondStartKeepsTheSavedValues()
	{
		MenuPlay.Start();
		PlayerPrefs.SetInt(MyGameEnums.Total_Cash, 777);
		PlayerPrefs.SetInt(MyGameEnums.Total_Gold, 9);
		PlayerPrefs.SetInt(MyGameEnums.Total_HealthPacks, 0);
		PlayerPrefs.SetInt(MyGameEnums.Ul_Level2_Count, 7);
		PlayerPrefs.SetInt(MyGameEnums.Selected_Armour, 3);
		PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[0], "false");
		Host.LoadScene("Menu");
		Play.Wait(1);
		Assert.Equal("777,9,50,0,1,7,1,0,ffffffffff", MenuPlay.Saved());
		Assert.Equal(3, MenuPlay.Int(MyGameEnums.Selected_Armour));
		Assert.Equal(new[] { "777", "9" }, new[] { MenuPlay.Text("Text_Money"), MenuPlay.Text("Text_Gold") });
	}

	// Job 2.
	[Fact]
	public void SettingsCreditsAndHelpGoBackAndTheBackKeyOpensTheExitPopup()
	{
		MenuPlay.Start();
		foreach (var (route, page) in new[] { ("Btn_Set", 2), ("Btn_Credits", 3), ("Btn_Back_Set", 2), ("Btn_Help", 8),
			("Btn_Back_Set", 2), ("Btn_Back_Set", 1), ("Escape", 0) })
		{
			Tap(route);
			Assert.Equal(page, Page);
			Assert.Equal(page == 3, MenuPlay.Active("Camera_Cr"));
		}
		Assert.Equal(0.5f, MenuPlay.Alpha("Btn_PlayOn"));
		Tap("Btn_PlayOn");
		Assert.Equal(1, Page);
		Assert.Equal(0f, MenuPlay.Alpha("Btn_PlayOn"));
		Assert.False(Host.QuitRequested);
		Tap("Escape Btn_ExitGame");
		Assert.True(Host.QuitRequested);
	}

	[Theory]
	[InlineData("Btn_PlayOn")]
	[InlineData("Btn_FeedBack")]
	[InlineData("Btn_ExitGame")]
	public void ExitButtonsTakeNoTapWhileFadedOut(string button)
	{
		MenuPlay.Start();
		Tap("Btn_Set " + button);
		Assert.Equal(2, Page);
		Assert.False(Host.QuitRequested);
	}

	// The back key on every page the menu reaches, and the back button where the page shows it.
	[Theory]
	[InlineData("", "Escape", 0)]
	[InlineData("Escape", "Escape", 1)]
	[InlineData("Btn_Set", "Escape", 1)]
	[InlineData("Btn_Set Btn_Credits", "Escape", 2)]
	[InlineData("Btn_Set Btn_Help", "Escape", 2)]
	[InlineData("Btn_Store", "Escape", 1)]
	[InlineData("Btn_Store", "Btn_Back_Set", 1)]
	[InlineData("Btn_Play", "Escape", 1)]
	[InlineData("Btn_Play", "Btn_Back_Set", 1)]
	[InlineData("Btn_Play Btn_Next_TS", "Escape", 6)]
	[InlineData("Btn_Play Btn_Next_TS", "Btn_Back_Set", 6)]
	[InlineData("Btn_Play Btn_Next_TS Levels_SL1[0]", "Escape", 7)]
	[InlineData("Btn_Play Btn_Next_TS Levels_SL1[0]", "Btn_Back_Set", 7)]
	public void BackLeavesEachPageForTheOneBefore(string route, string back, int page)
	{
		MenuPlay.Start();
		Tap(route);
		Tap(back);
		Assert.Equal(page, Page);
	}

	// Under a popup the back key does nothing, as a tap does; once Yes has closed it, back works again.
	[Fact]
	public void BackKeyWaitsWhileAPopupIsOpen()
	{
		MenuPlay.Start();
		Tap("Btn_Store Tab_Logistics3_Down LogisticsBuy_Obj[0] Escape");
		Assert.Equal(4, Page);
		Assert.Equal(0.5f, MenuPlay.Alpha("Panel_GoToStore"));
		Assert.NotEqual(0f, MenuPlay.Alpha("Logistics_Obj[0]"));
		Tap("Btn_Yes Escape");
		Assert.Equal(1, Page);
	}

	// Leaving the store opened from the menu, by key or button, lets a later loadout show Play.
	[Theory]
	[InlineData("Escape")]
	[InlineData("Btn_Back_Set")]
	public void LoadoutShowsPlayAfterTheStoreWasLeft(string back)
	{
		MenuPlay.Start();
		Tap("Btn_Store " + back + " Btn_Play Btn_Next_TS Levels_SL1[0]");
		Assert.Equal(5, Page);
		Assert.Equal(0.17f, MenuPlay.Y("Btn_PlayGame"), 3);
	}

	// Job 9.
	[Fact]
	public void PickAnOpenLevelThenPlayLoadsItsLoadingScene()
	{
		LoadingScreenManager.LoadingPage = -1;
		Loading_RS.levelName = "";
		MenuPlay.Start();
		Tap("Btn_Play");
		Assert.Equal(6, Page);
		Assert.Equal(0.5f, MenuPlay.Alpha("ThemeImage1"));
		Tap("Btn_Next_TS");
		Assert.Equal(7, Page);
		Assert.True(MenuPlay.Active("Theme1Levels") && MenuPlay.Active("Camera_LS1"));
		Tap("Levels_SL1[0]");
		Assert.Equal(5, Page);
		Assert.Equal(1, MenuPlay.Int(MyGameEnums.Selected_Level));
		Assert.Equal("Tex_Equiped_Sniper", MenuPlay.Texture("Btn_Buy_Sniper"));
		Play.Click("Btn_PlayGame");
		Assert.Equal("Loading_T1", Application.loadedLevelName);
		Assert.Equal(0, LoadingScreenManager.LoadingPage);
		Assert.Equal("Theme1_1", Loading_RS.levelName);
	}

	// A level opens only when unlocked, and then only with more than 2 bullets; else the
	// no-bullets popup, whose Yes opens the store on logistics.
	[Theory]
	[InlineData(1, 50, 7, false)]
	[InlineData(0, 3, 5, false)]
	[InlineData(0, 2, 7, true)]
	public void LevelTapNeedsAnOpenLevelAndMoreThanTwoBullets(int slot, int bullets, int page, bool popup)
	{
		MenuPlay.Start(() => PlayerPrefs.SetInt(MyGameEnums.Total_Bullets, bullets));
		Tap("Btn_Play Btn_Next_TS Levels_SL1[" + slot + "]");
		Assert.Equal("Levels_SL1[" + slot + "]", Host.Find("Levels_Sel").transform.parent.name);
		Assert.Equal(page, Page);
		Assert.Equal(page == 5 ? 1 : 0, MenuPlay.Int(MyGameEnums.Selected_Level));
		Assert.Equal(popup ? 0.5f : 0f, MenuPlay.Alpha("Panel_NoBullets"));
		if (popup)
		{
			Tap("Btn_Yes");
			Assert.Equal(4, Page);
			Assert.Equal(0.5f, MenuPlay.Alpha("Tab_Logistics3_Up"));
		}
	}

	// Loading page: theme 1 takes 0/1, theme 2 2/3, theme 3 4/5, the second of each for even
	// levels; after a failed level (CameFrom 4) the loadout plays the saved theme and level.
	[Theory]
	[InlineData(0, 1, 2, 1)]
	[InlineData(0, 2, 3, 2)]
	[InlineData(0, 2, 4, 3)]
	[InlineData(0, 3, 5, 4)]
	[InlineData(0, 3, 20, 5)]
	[InlineData(4, 2, 4, 3)]
	[InlineData(4, 3, 7, 4)]
	public void PlaySetsTheLoadingPageByThemeAndLevelParity(int cameFrom, int theme, int level, int page)
	{
		MenuPlay.Start(() =>
		{
			foreach (string key in new[] { MyGameEnums.Ul_Level1_Count, MyGameEnums.Ul_Level2_Count, MyGameEnums.Ul_Level3_Count })
				PlayerPrefs.SetInt(key, 20);
			PlayerPrefs.SetInt(MyGameEnums.CameFrom, cameFrom);
			if (cameFrom == 4)
			{
				PlayerPrefs.SetInt(MyGameEnums.Selected_Theme, theme);
				PlayerPrefs.SetInt(MyGameEnums.Selected_Level, level);
			}
		});
		if (cameFrom == 0)
			Tap("Btn_Play " + (theme > 1 ? "Tab_Theme" + theme + "_Down " : "") + "Btn_Next_TS Levels_SL" + theme + "[" + (level - 1) + "]");
		Assert.Equal(5, Page);
		Play.Click("Btn_PlayGame");
		Assert.Equal("Loading_T1", Application.loadedLevelName);
		Assert.Equal(page, LoadingScreenManager.LoadingPage);
		Assert.Equal("Theme" + theme + "_1", Loading_RS.levelName);
		Assert.Equal(level, MenuPlay.Int(MyGameEnums.Selected_Level));
	}

	[Theory]
	[InlineData(1, IAP_Order.Unlock_Brownville)]
	[InlineData(2, IAP_Order.Unlock_Hellgate)]
	[InlineData(3, IAP_Order.Unlock_ShagRock)]
	public void ThirdTapOnAThemeTabInTheLevelListOffersThatThemesLevels(int theme, IAP_Order product)
	{
		MenuPlay.Start();
		string tab = "Tab_Theme" + theme + "_Down", panel = "Panel_UlT" + theme + "L";
		Tap("Btn_Play Btn_Next_TS " + tab + " Btn_Next_TS " + tab + " Btn_Next_TS");
		Assert.Equal(0f, MenuPlay.Alpha(panel));
		Tap(tab);
		Assert.Equal(0.5f, MenuPlay.Alpha(panel));
		Assert.True(RewardNewBie.Is_InRewardPage);

		string saved = MenuPlay.Saved();
		Tap("Btn_Yes");
		Assert.Contains("[Billing] product " + (int)product + " (Normal): no store, not paid", log.ToString());
		Assert.Equal(saved, MenuPlay.Saved());
		Assert.Equal(0f, MenuPlay.Alpha(panel));
		Assert.False(RewardNewBie.Is_InRewardPage);
	}

	// Job 10.
	[Fact]
	public void DailyBonusOpensClosesAndClaimsTheDaysRewardOnce()
	{
		MenuPlay.Start();
		Tap("Btn_DailyBonus");
		GameObject panel = Host.Find("_DailyBonusUI");
		Assert.Equal(Vector3.zero, panel.transform.localPosition);
		Assert.True(MenuPlay.Active("Day_Marks[0]") && MenuPlay.Active("Btn_Claim"));
		Program.Call("Menu_TheMission", "DAilyBonusCloseClick", null);
		Play.Wait(2.5f);
		Assert.Equal(-1500f, panel.transform.localPosition.x);
		Assert.Equal(1, Page);
		Assert.Equal(100, MenuPlay.Int(MyGameEnums.Total_Cash));

		Tap("Btn_DailyBonus");
		Assert.True(MenuPlay.Active("Btn_Claim"));
		Program.Call("Menu_TheMission", "DailyBonus_Out", null);
		Play.Wait(2.5f);
		Assert.Equal(200, MenuPlay.Int(MyGameEnums.Total_Cash));
		Tap("Btn_Store");
		Assert.Equal("200", MenuPlay.Text("Text_Money"));
		Tap("Btn_Back_Set Btn_DailyBonus");
		Assert.False(MenuPlay.Active("Btn_Claim"));
	}

	// The day count at menu start, from the last start's date: the next day moves on (after 7
	// back to 1) and opens a claim, a missed day or a clock set back starts at 1, the same day
	// keeps the claim. The claim pays that day's reward.
	[Theory]
	[InlineData(-1, 1, 2, 250, 0, 0)]
	[InlineData(-1, 2, 3, 250, 10, 0)]
	[InlineData(-1, 3, 4, 750, 25, 0)]
	[InlineData(-1, 4, 5, 1000, 50, 0)]
	[InlineData(-1, 5, 6, 1250, 75, 0)]
	[InlineData(-1, 6, 7, 1500, 100, 50)]
	[InlineData(-1, 7, 1, 100, 0, 0)]
	[InlineData(-2, 4, 1, 100, 0, 0)]
	[InlineData(0, 4, 4, 0, 0, 0)]
	public void DayCountFollowsConsecutiveAndMissedDaysAndTheClaimPaysThatDay(int lastStart, int daysBefore, int day, int cash, int gold, int bullets)
	{
		MenuPlay.Start(() =>
		{
			PlayerPrefs.SetString(DailyBonusScript._dailyBonusLastDate, DateTime.Today.AddDays(lastStart).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
			PlayerPrefs.SetInt(DailyBonusScript._dailyBonusDaysCount, daysBefore);
			PlayerPrefs.SetInt(DailyBonusScript._dailyBonusClaimed, 1);
		});
		Tap("Btn_DailyBonus");
		Assert.Equal(day, MenuPlay.Int(DailyBonusScript._dailyBonusDaysCount));
		Assert.Equal(Enumerable.Range(1, 7).Select(d => d == day), Enumerable.Range(0, 7).Select(i => MenuPlay.Active("Day_Marks[" + i + "]")));
		Assert.Equal(lastStart != 0, MenuPlay.Active("Btn_Claim"));
		if (lastStart != 0)
			Program.Call("Menu_TheMission", "DailyBonus_Out", null);
		Assert.Equal(new[] { 100 + cash, 2 + gold, 50 + bullets },
			new[] { MyGameEnums.Total_Cash, MyGameEnums.Total_Gold, MyGameEnums.Total_Bullets }.Select(MenuPlay.Int));
	}

	// Job 11.
	[Fact]
	public void MenuExtrasReachTheirServicesAndSettingsShowsThePrivacyPage()
	{
		MenuPlay.Start();
		Tap("Btn_LB Btn_Ach Btn_SingInG Btn_Share Btn_Mg");
		Program.Call("Menu_TheMission", "OnLeaderClick", null);
		Program.Call("Menu_TheMission", "OnAchClick", null);
		Assert.False(MenuPlay.Active("PrivacyPolicyObj"));
		Tap("Btn_Set");
		Assert.True(MenuPlay.Active("PrivacyPolicyObj"));
		Program.Call("Menu_TheMission", "OnPrivacyPolicyClick", null);
		Tap("Btn_Mg_Set Btn_Back_Set");
		Assert.False(MenuPlay.Active("PrivacyPolicyObj"));

		string[] lines = log.ToString().Split('\n');
		int Count(string text) => lines.Count(l => l.Contains(text));
		Assert.Equal(new[] { 2, 2, 1, 1, 2, 1 }, new[] { "[Leaderboard] shown", "[Achievements] shown", "signIn button",
			"[SignIn] NONE", "[Ads] more games", "[Application] OpenURL https://" }.Select(Count));
	}

	// Back from a mission (CameFrom 1) opens the saved theme's level list and, unless the player
	// rated ("true"), the rate and share prompts for the last level.
	[Theory]
	[InlineData(1, "false", true)]
	[InlineData(2, "true", false)]
	[InlineData(3, "false", true)]
	public void ReturnToTheLevelListPromptsRateAndShareUnlessRated(int theme, string rated, bool prompts)
	{
		MenuPlay.Start(() =>
		{
			PlayerPrefs.SetInt(MyGameEnums.CameFrom, 1);
			PlayerPrefs.SetInt(MyGameEnums.Selected_Theme, theme);
			PlayerPrefs.SetInt(MyGameEnums.Selected_Level, 7);
			PlayerPrefs.SetString(MyGameEnums.RatingPopUP, rated);
		});
		Assert.Equal(7, Page);
		Assert.Equal(new[] { 1, 2, 3 }.Select(t => t == theme), new[] { 1, 2, 3 }.Select(t => MenuPlay.Active("Theme" + t + "Levels")));
		Assert.Equal(Vector3.zero, Host.Find("Theme" + theme + "Levels").transform.position);
		Assert.True(Playing("Sound_SelectionPage"));
		Assert.Equal(prompts, log.ToString().Contains("[Rate] rate prompt (level 7)"));
		Assert.Equal(prompts, log.ToString().Contains("[Share] share prompt (level 7)"));
	}

	// Every third visit to theme selection, while fewer than three themes are bought, offers all
	// levels: the discount popup when the server offers one, else the unlock-all-levels popup.
	[Theory]
	[InlineData(false, 0, "UnlockAllLevelsPopUp")]
	[InlineData(true, 0, "DiscountPopUp")]
	[InlineData(false, 3, null)]
	public void EveryThirdVisitToThemeSelectionOffersAllLevels(bool discount, int themesBought, string popup)
	{
		ServerDataHandler.Instance.CommonData.Discount.isAvailable = discount;
		MenuPlay.Start(() => PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels, themesBought));
		Tap("Btn_Play Btn_Back_Set Btn_Play Btn_Back_Set");
		Assert.False(MenuPlay.Active("UnlockAllLevelsPopUp") || MenuPlay.Active("DiscountPopUp"));
		Tap("Btn_Play");
		Assert.Equal(popup == "UnlockAllLevelsPopUp", MenuPlay.Active("UnlockAllLevelsPopUp"));
		Assert.Equal(popup == "DiscountPopUp", MenuPlay.Active("DiscountPopUp"));
	}
}
