using UnityEngine;
using Xunit;

/// <summary>Jobs 14 to 17: the mission scenes' set-up, look and zoom, aim and shoot, slow motion.</summary>
public class MissionTests
{
	static GameManager Game => GameManager.myScript;
	static Camera Cam => Camera.main;
	static EnemyDetails Enemy(int n) => Host.Find("Enemy " + n).transform.GetChild(0).GetComponent<EnemyDetails>();
	static int Anim(int n) => Enemy(n).GetComponent<Animator>().GetInteger("AnimationTo");
	static float Alpha(string name) => Host.Find(name).GetComponent<GUITexture>().color.a;
	static string Text(string name) => Host.Find(name).GetComponent<GUIText>().text;

	/// <summary>Level 1 of Theme1_1 with bullets, started (the briefing over) and zoomed in.</summary>
	public static void Zoomed(int level = 1, bool help = false, string theme = "Theme1_1")
	{
		BulletScript.HeadShotsCount = 1;
		Play.Mission(theme, level, help);
		PlayerPrefs.SetInt(MyGameEnums.Total_Bullets, 50);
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

	public static void Shoot()
	{
		Play.Click("Fire_Button");
		Play.Wait(1.2f);
	}

	[Fact]
	public void AimAndShootKillsByTheHead()
	{
		Zoomed();
		Assert.False(Host.Find("Crosshair").activeSelf);
		Assert.True(Host.Find("Crosshair_OnTarget").activeSelf);
		Assert.Equal("Enemy 1", Text("Text_EnemyName"));
		Assert.Equal(0.5f, Alpha("LifewBar2_Enemy"));
		Shoot();
		Assert.Equal(49, PlayerPrefs.GetInt(MyGameEnums.Total_Bullets));
		Assert.True(Enemy(1).Is_Dead);
		Assert.Equal(20, Anim(1));
		Assert.Equal(1, Game.Count_HeadShots);
		Assert.Equal(1, Game.Count_KilledEnmy);
		Assert.True(Host.Find("Blood_HeadShot").activeSelf);
	}
}
