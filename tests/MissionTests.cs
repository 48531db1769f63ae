using UnityEngine;
using Xunit;

/// <summary>What the mission tests share: the zoomed start of a level, aim and shoot.</summary>
static class Sniper
{
	public static GameManager Game => GameManager.myScript;

	/// <summary>Enemy n of the level being played (its body, with EnemyDetails and the Animator).</summary>
	public static EnemyDetails Enemy(int n) => (EnemyDetails)Level_EnemyController.myScript.GetComponentsInChildren(typeof(EnemyDetails))[n - 1];
	public static int Anim(int n) => Enemy(n).GetComponent<Animator>().GetInteger("AnimationTo");
	public static float Alpha(string name) => Host.Find(name).GetComponent<GUITexture>().color.a;
	public static string Text(string name) => Host.Find(name).GetComponent<GUIText>().text;

	/// <summary>A level with 50 bullets and 5 health packs, the briefing over, zoomed in.</summary>
	public static void Zoomed(int level = 1, bool help = false, string theme = "Theme1_1")
	{
		BulletScript.HeadShotsCount = 1;
		Play.Mission(theme, level, help);
		PlayerPrefs.SetInt(MyGameEnums.Total_Bullets, 50);
		PlayerPrefs.SetInt(MyGameEnums.Total_HealthPacks, 5);
		Play.Wait(4.5f);
		Play.Click("Btn_Zoom");
		Play.Wait(1.5f);
	}

	/// <summary>Mouse look, then the time the view takes to settle.</summary>
	public static void Aim(float dx, float dy)
	{
		Host.Look(dx, dy);
		Play.Wait(3);
	}

	/// <summary>A tap on the fire button, then the reload time.</summary>
	public static void Shoot()
	{
		Play.Click("Fire_Button");
		Play.Wait(1.2f);
	}
}

/// <summary>Jobs 14 to 17: level set-up, look and zoom, aim and shoot, headshot slow motion.</summary>
public class MissionTests
{
	static GameManager Game => Sniper.Game;

	[Theory]
	[InlineData("Theme1_1", 3, "Theme_Day", 0.75f, "Sound_Theme1_1", true, "+300", "''NICKY MAREZZO''", "Elicit The Boss")]
	[InlineData("Theme2_1", 4, "Theme_Night", 0.15f, "Sound_Theme2_2", false, "+350", "''SADIE BARKER''", "Before He Flee")]
	[InlineData("Theme3_1", 1, "Theme_Day", 0.7f, "Sound_Theme3_1", false, "+150", "", "'3' Enemies")]
	public void LevelSetUp(string theme, int level, string scenery, float fogRed, string music, bool helicopter, string money, string boss, string target)
	{
		Play.Mission(theme, level);
		Host.Frame();
		LevelManager levels = LevelManager.myScript;
		Assert.Equal(level, levels.SelectedLevel);
		Assert.True(Host.Find(scenery).activeSelf);
		Assert.False(Host.Find(scenery == "Theme_Day" ? "Theme_Night" : "Theme_Day").activeSelf);
		Assert.Equal(fogRed, RenderSettings.fogColor.r);
		Assert.Equal(new Vector3(100 * (level - 1), 1.6f, 0), Camera.main.transform.position);
		AudioSource song = Host.Find(music).GetComponent<AudioSource>();
		Assert.True(song.isPlaying && song.loop);
		Assert.Equal(helicopter, Host.Find("Sound_Helicopter").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(money, Sniper.Text("Text_TargetMoney"));
		Assert.Equal(boss, Sniper.Text("Text_BossName"));
		Assert.Contains(target, Sniper.Text("Text_Target"));
		Assert.Equal(1, PlayerPrefs.GetInt("SC" + theme[5] + "LV" + level));
		for (int i = 0; i < 21; i++)
			Assert.Equal(i == level - 1, levels.Levels_Objs[i].activeSelf);
	}

	[Fact]
	public void AFirstIntroSceneStartsLevelOneInDaylight()
	{
		Host.Reset();
		Program.Register();
		Host.RegisterScene("IntroScene", MissionScene.Build);
		PlayerPrefs.SetInt(MyGameEnums.Selected_Level, 7);
		Host.LoadScene("IntroScene");
		Host.Frame();
		Assert.Equal(1, LevelManager.myScript.SelectedLevel);
		Assert.True(Host.Find("Theme_Day").activeSelf);
		Assert.Equal(new Vector3(0, 1.6f, 0), Camera.main.transform.position);
		Assert.True(Host.Find("Level_1").activeSelf);
	}

	[Fact]
	public void LookAndZoom()
	{
		Play.Mission("Theme1_1", 1);
		Play.Wait(4.5f);
		Camera cam = Camera.main;
		CameraController look = CameraController.myScript;
		Sniper.Aim(2, -1);
		// 7.5 degrees a unit before the first zoom; the view eases there.
		Assert.Equal(15, cam.transform.localEulerAngles.y, 0.1f);
		Assert.Equal(7.5f, cam.transform.localEulerAngles.x, 0.1f);

		Play.Click("Btn_Zoom");
		Play.Wait(0.5f);
		Assert.InRange(cam.fieldOfView, 45, 55);
		Play.Wait(1);
		Assert.Equal(40, cam.fieldOfView);
		Assert.Equal(0.871f, Host.Find("Fire_Button").transform.localPosition.x, 0.001f);
		Sniper.Aim(-1, 0);
		Assert.Equal(10, look.rotationX, 0.01f);

		// Held on the middle of the zoom bar: half the extra zoom.
		Host.Press(Program.Centre("Zoom_Bar"));
		Play.Wait(1.5f);
		Host.Release(Program.Centre("Zoom_Bar"));
		Host.Frame();
		Assert.Equal(27.5f, cam.fieldOfView, 0.1f);

		Host.Key(KeyCode.Z);
		Play.Wait(1);
		Assert.Equal(1.5f, Host.Find("Fire_Button").transform.localPosition.x, 0.001f);
		Assert.Equal(0, Sniper.Alpha("Scope_Tex"));

		Time.timeScale = 0;
		Host.Look(3, 3);
		Play.Wait(1);
		Assert.Equal(10, look.rotationX, 0.01f);
	}

	/// <summary>Pushed past a limit, the look stops at it.</summary>
	[Theory]
	[InlineData(100, -100, 60, -30)]
	[InlineData(-100, 100, -60, 30)]
	public void LookStaysWithinItsLimits(float dx, float dy, float x, float y)
	{
		Play.Mission("Theme1_1", 1);
		Play.Wait(4.5f);
		CameraController look = CameraController.myScript;
		Sniper.Aim(dx, dy);
		Assert.Equal(x, look.rotationX);
		Assert.Equal(y, look.rotationY);
	}

	/// <summary>Tilt mode with the device at rest: the 0.35 offset lifts the view to its upper limit.</summary>
	[Fact]
	public void TiltTurnsTheView()
	{
		GameVar.GameControlles = 2;
		try
		{
			Play.Mission("Theme1_1", 1);
			Play.Wait(7.5f);
			Assert.Equal(33, CameraController.myScript.rotationY);
			Assert.Equal(360 - 33f, Camera.main.transform.localEulerAngles.x, 1f);
		}
		finally { GameVar.GameControlles = 1; }
	}

	[Fact]
	public void AimAndShootKillsByTheHead()
	{
		Sniper.Zoomed();
		Assert.False(Host.Find("Crosshair").activeSelf);
		Assert.True(Host.Find("Crosshair_OnTarget").activeSelf);
		Assert.Equal("Enemy 1", Sniper.Text("Text_EnemyName"));
		Assert.Equal(0.5f, Sniper.Alpha("LifewBar2_Enemy"));
		Sniper.Shoot();
		Assert.Equal(49, PlayerPrefs.GetInt(MyGameEnums.Total_Bullets));
		Assert.True(Sniper.Enemy(1).Is_Dead);
		Assert.Equal(20, Sniper.Anim(1));
		Assert.Equal(1, Game.Count_HeadShots);
		Assert.Equal(1, Game.Count_KilledEnmy);
		Assert.Equal(1, PlayerPrefs.GetInt(MyGameEnums.Total_HeadShots));
		Assert.True(Sniper.Enemy(1).Blood_HeadShot.activeSelf);
	}

	/// <summary>The chest is about one degree below the head of enemy 1, the legs about two.</summary>
	[Theory]
	[InlineData(-0.19f, 100, 50)]
	[InlineData(-0.44f, 100, 65)]
	[InlineData(-0.19f, 50, 0)]
	public void ChestAndLegsHurtThenKill(float dy, int health, int left)
	{
		Sniper.Zoomed();
		Sniper.Aim(0, dy);
		Sniper.Enemy(1).Enemy_Helath = health;
		Sniper.Shoot();
		EnemyDetails enemy = Sniper.Enemy(1);
		Assert.Equal(left, enemy.Enemy_Helath);
		Assert.Equal(left <= 0, enemy.Is_Dead);
		Assert.Equal(left <= 0 ? 1 : 0, Game.Count_KilledEnmy);
		Assert.Equal(left <= 0 ? 1 : 0, PlayerPrefs.GetInt(MyGameEnums.Total_Kills));
		Play.Wait(1);
		// Hurt, it runs to its crouch point 1.5 to the right and crouches; dead, it lies.
		Assert.Equal(left <= 0 ? 4 : 3, Sniper.Anim(1));
		Assert.Equal(left <= 0 ? 0 : 1.5f, enemy.transform.parent.position.x, 0.01f);
	}

	[Theory]
	[InlineData(0.5f, -1, "Explosion")]
	[InlineData(-0.5f, -1, "Fire")]
	[InlineData(2, 0, "Smoke_Effect(Clone)")]
	public void BarrelsExplodeBoxesBurnSceneryFumes(float dx, float dy, string effect)
	{
		Sniper.Zoomed();
		Sniper.Aim(dx, dy);
		Assert.True(Host.Find("Crosshair").activeSelf);
		Sniper.Shoot();
		Assert.True(Host.Find(effect).activeInHierarchy);
		// A shot that is not at a head alerts the level.
		Assert.Equal(2, Sniper.Anim(1));
	}

	[Fact]
	public void OutOfBulletsThePopupsStoreButtonLoadsTheLogistics()
	{
		Sniper.Zoomed();
		PlayerPrefs.SetInt(MyGameEnums.Total_Bullets, 0);
		Play.Click("Btn_Store");
		Assert.Equal("Theme1_1", Application.loadedLevelName);
		Play.Click("Fire_Button");
		Play.Wait(0.5f);
		Assert.Equal(0.45f, Sniper.Alpha("BlackPng"), 0.01f);
		Assert.True(Host.Find("Panle_OuofBullets").GetComponent<GUITexture>().GetScreenRect().width > 0);
		Assert.Equal(0.5f, Sniper.Alpha("Btn_Store"));
		Play.Click("Btn_Store");
		Assert.Equal("Loading_T1", Application.loadedLevelName);
		Assert.Equal(5, PlayerPrefs.GetInt(MyGameEnums.CameFrom));
		Assert.Equal(6, LoadingScreenManager.LoadingPage);
		Assert.Equal("Menu", Loading_RS.levelName);
	}

	/// <summary>An enemy is alerted by a shot at the scenery beside it.</summary>
	[Theory]
	[InlineData(true, 3, true)]
	[InlineData(true, 4, false)]
	[InlineData(false, 3, false)]
	public void EveryThirdHeadshotOnAnAlertedEnemyFliesInSlowMotion(bool alerted, int count, bool slow)
	{
		Sniper.Zoomed();
		if (alerted)
		{
			Sniper.Aim(2, 0);
			Sniper.Shoot();
			Sniper.Aim(-2, 0);
		}
		BulletScript.HeadShotsCount = count;
		Play.Click("Fire_Button");
		AudioSource music = Host.Find("Sound_Theme1_1").GetComponent<AudioSource>();
		Assert.Equal(slow ? 0.125f : 1, Time.timeScale);
		Assert.Equal(!slow, music.isPlaying);
		Assert.Equal(!slow, Sniper.Enemy(1).Is_Dead);
		Assert.Equal(slow, Host.Find("BulletClone(Clone)") != null);
		Play.Wait(5);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.02f, Time.fixedDeltaTime);
		Assert.True(Sniper.Enemy(1).Is_Dead);
		Assert.Equal(20, Sniper.Anim(1));
		Assert.Equal(count + 1, BulletScript.HeadShotsCount);
		Assert.Equal(1, Game.Count_HeadShots);
		Assert.True(music.isPlaying);
	}
}
