using System;
using UnityEngine;
using static SceneParts;

/// <summary>
/// Theme1_1, Theme2_1, Theme3_1: the mission scene of a theme, 20 levels and the tutorial level.
///
/// Where things are (mouse look: `look DX DY` turns the view DX*s degrees right and DY*s up, with
/// s = 7.5 before the first zoom, field of view 60, and s = 5 from then on, 40; the view eases
/// there, so `wait 3` before shooting). Level L's camera (Cam_Pos[L-1]) stands at (100(L-1), 1.6,
/// 0) and looks along +z. Its enemies stand on the ground 30 to 38 units away on slots 5 degrees
/// apart on the horizon: slot 0 straight ahead, then +5, -5, +10, -10 ... degrees, so while zoomed
/// enemy 2 is `look 1 0` from the start view, enemy 3 a further `look -2 0`, enemy 4 `look 3 0`,
/// enemy 5 `look -4 0` (each step alternates side and grows by one). A boss takes the next slot.
/// The oil barrel is `look 0.5 -1` from the start view while zoomed, the wood boxes `look -0.5 -1`.
/// The tutorial level (Help_Need "true") stands where the selected level's does, below a cliff:
/// CameraController turns the view to 10.5 degrees left and 21.5 down, and its enemies take the
/// same 5-degree slots around that direction.
/// The fire button shows only while zoomed (Btn_Zoom, or key Z).
/// </summary>
public static class MissionScene
{
	// LevelManager's Level_EnemyCounts of each theme, and the levels with a boss.
	static readonly int[][] Counts = {
		new[] { 3, 4, 4, 4, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 10, 7, 4, 5, 5, 5 },
		new[] { 3, 4, 4, 4, 5, 5, 5, 5, 4, 4, 5, 5, 4, 5, 10, 7, 3, 5, 5, 5 },
		new[] { 3, 4, 4, 4, 5, 5, 5, 5, 4, 5, 5, 4, 5, 4, 10, 7, 4, 7, 3, 5 } };
	static readonly int[] BossLevels = { 3, 4, 7, 9, 12, 14, 17, 19 };
	const float Eye = 1.6f;

	public static void Build()
	{
		string scene = Application.loadedLevelName;
		int theme = scene == "Theme2_1" ? 1 : scene == "Theme3_1" ? 2 : 0;
		int selected = Mathf.Clamp(PlayerPrefs.GetInt(MyGameEnums.Selected_Level), 1, 20);

		// SoundManager wakes first and GameManager (which stops every sound) before LevelManager (which starts the music).
		Sounds();
		GameObject audio = new GameObject("AudioForBullet");
		audio.AddComponent<AudioSource>();
		audio.AddComponent<AudioForBullet>();

		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		CameraController look = cam.AddComponent<CameraController>();
		look._minXAngle = -60; look._maxXAngle = 60; look._minYAngle = -30; look._maxYAngle = 30;
		look.sensitivityX = look.sensitivityY = 7.5f;
		look._targetZoomVal = 40;
		look.Tex_Zoom1 = new Texture { name = "Zoom_In" };
		look.Tex_Zoom2 = new Texture { name = "Zoom_Out" };
		look.Btn_Zoom = Gui("Btn_Zoom", 0.08f, 0.3f, 0.1f, 0.16f);
		look.Btn_Zoom.texture = look.Tex_Zoom1;
		look.Zoom_Bar = Gui("Zoom_Bar", 0.05f, 0.6f, 0.04f, 0.3f, 0);
		look.Btn_ZoomSlider = Gui("Btn_ZoomSlider", 0.05f, 0.45f, 0.05f, 0.03f, 0);
		look.Scope_Tex = Gui("Scope_Tex", 0.5f, 0.5f, 1, 1, 0);
		look.Target_Tex = new[] { Gui("Crosshair", 0.5f, 0.5f, 0.05f, 0.09f), Gui("Crosshair_OnTarget", 0.5f, 0.5f, 0.05f, 0.09f) };

		BulletScript gun = cam.AddComponent<BulletScript>();
		gun.BulletReloadTime = 1;
		gun.TargetTex = look.Target_Tex;
		gun.HeadShot_Obj = Gui("HeadShot_Obj", 0.5f, 0.75f, 0.2f, 0.08f).gameObject;
		gun.HeadShot_Obj.SetActive(false);
		gun.BlackPng = Gui("BlackPng", 0.5f, 0.5f, 1, 1, 0);
		gun.Panle_OuofBullets = Popup("Panle_OuofBullets", 0);
		gun.Btn_Store = Gui("Btn_Store", 0.5f, 0.4f, 0.15f, 0.1f, 0);
		// Assets that Instantiate copies, kept under an inactive holder so that they never run themselves.
		GameObject assets = new GameObject("Prefabs");
		assets.SetActive(false);
		gun.BulletClone = Obj("BulletClone", assets.transform, new Vector3(100 * (selected - 1) + 0.3f, Eye - 0.2f, 0.5f));
		gun.BulletClone.AddComponent<MeshRenderer>();
		Box(gun.BulletClone, new Vector3(0.2f, 0.2f, 0.2f), "Untagged");
		gun.BulletClone.AddComponent<BulletMove>();
		Obj("Bullet_Mesh", gun.BulletClone.transform, gun.BulletClone.transform.position);
		Obj("Bullet_Trail", gun.BulletClone.transform, gun.BulletClone.transform.position).SetActive(false);
		gun.Smoke_Effect = Obj("Smoke_Effect", assets.transform, Vector3.zero);

		GUITexture fire = Gui("Fire_Button", 1.5f, 0.3f, 0.1f, 0.18f);
		fire.gameObject.AddComponent<Fire_Button>().myScript = gun;
		gun.Btn_Shoot = fire;
		PlayAreaController play = new GameObject("PlayAreaController").AddComponent<PlayAreaController>();
		play.Btn_Fire = fire;
		play.Btn_Health = Gui("Btn_Health", 1.5f, 0.55f, 0.07f, 0.12f);
		play.Text_HealthPacks = Label("Text_HealthPacks", 1.5f, 0.48f);

		GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
		game.Player_Health = 100;
		// Result buttons wait off screen; MC_In and LF_In move them in.
		game.Btn_Hm = Gui("Btn_Hm", 0.08f, 1.5f, 0.12f, 0.08f);
		game.Btn_Mg = Gui("Btn_Mg", 0.92f, 1.5f, 0.12f, 0.08f);
		game.Btn_Next = Gui("Btn_Next", 0.485f, -0.5f, 0.12f, 0.08f);
		game.Btn_Retry = Gui("Btn_Retry", 0.2f, -0.5f, 0.12f, 0.08f);
		game.Btn_Share = Gui("Btn_Share", 0.7f, -0.5f, 0.12f, 0.08f);
		game.Btn_Like = Gui("Btn_Like", 0.485f, -0.5f, 0.12f, 0.08f);
		game.Btn_Retry_LF = Gui("Btn_Retry_LF", 0.5f, -0.5f, 0.12f, 0.08f);
		game.Ttl_MC = Gui("Ttl_MC", 0.5f, 1.5f, 0.4f, 0.1f);
		game.Ttl_Lf = Gui("Ttl_Lf", 0.5f, 1.5f, 0.4f, 0.1f);
		game.Main_BG2 = Gui("Main_BG2", -1.5f, 0.5f, 0.6f, 1);
		game.Stars = new[] { Gui("Star1", 0.4f, 0.55f, 0.06f, 0.1f, 0), Gui("Star2", 0.5f, 0.58f, 0.06f, 0.1f, 0), Gui("Star3", 0.6f, 0.55f, 0.06f, 0.1f, 0) };
		game.MC_Texts = new[] { Gui("MC_Text", 0.4f, 0.4f, 0.2f, 0.2f, 0) };
		game.Lf_Text = new[] { Gui("Lf_Text_Health", 0.5f, 0.45f, 0.4f, 0.1f, 0), Gui("Lf_Text_Time", 0.5f, 0.45f, 0.4f, 0.1f, 0) };
		game.StarsNew = new GameObject[0];
		// The rate and share popups, hidden as Rate_Popup_Off and Share_Popup_Off leave them.
		game.BlackPngRate = Gui("BlackPngRate", 0.5f, 0.5f, 1, 1, 0);
		game.Panel_Rate = Popup("Panel_Rate", 0.5f);
		game.Btn_YesRate = Gui("Btn_YesRate", 0.35f, 0.36f, 0.1f, 0.07f, 0);
		game.Btn_LaterRate = Gui("Btn_LaterRate", 0.5f, 0.36f, 0.1f, 0.07f, 0);
		game.Btn_NoRate = Gui("Btn_NoRate", 0.65f, 0.36f, 0.1f, 0.07f, 0);
		game.Panel_Share = Popup("Panel_Share", 0.5f);
		game.Btn_ShareBtn = Gui("Btn_ShareBtn", 0.4f, 0.36f, 0.1f, 0.07f, 0);
		game.Btn_Cancel = Gui("Btn_Cancel", 0.6f, 0.36f, 0.1f, 0.07f, 0);
		game.LifewBar1_Enemy = Bar("LifewBar1_Enemy", 0.5f, 0.92f, 0);
		game.LifewBar2_Enemy = Bar("LifewBar2_Enemy", 0.5f, 0.92f, 0);
		game.LifewBar2_Enemy.gameObject.AddComponent<GUI_LifeBar>();
		foreach (string name in new[] { "Effects", "Btn_Video", "Panel_HealthVideo", "UnlockAllGunsPopUp", "SingleGunPopUp" })
			new GameObject(name).SetActive(false);

		GUI_PlayerLifebar life = new GameObject("GUI_PlayerLifebar").AddComponent<GUI_PlayerLifebar>();
		life.LifeBar = Bar("Player_LifeBar", 0.2f, 0.95f, 0.5f).gameObject.AddComponent<GUI_LifeBar>();
		life.Blood_Effects = new GUITexture[2];
		for (int i = 0; i < 2; i++)
		{
			life.Blood_Effects[i] = Gui("Blood_Effect" + (i + 1), 0.5f, 0.5f, 1, 1, 0);
			life.Blood_Effects[i].gameObject.SetActive(false);
		}

		Help_Manager help = new GameObject("Help_Manager").AddComponent<Help_Manager>();
		help.Helps = new GUITexture[8];
		for (int i = 0; i < 8; i++)
			help.Helps[i] = Gui("Help_" + i, 0.5f, 0.78f, 0.4f, 0.12f, 0);
		new GameObject("TimerScript").AddComponent<TimerScript>();
		new GameObject("ZoomScript").AddComponent<ZoomScript>();
		new GameObject("NativePopUp").AddComponent<NativePopUp>();
		new GameObject("MNUseExample").AddComponent<MNUseExample>();
		new GameObject("BridgeManager_Caltavo").AddComponent<BridgeManager_Caltavo>();

		LevelManager levels = new GameObject("LevelManager").AddComponent<LevelManager>();
		levels.GameCamera = cam;
		levels.Fog_Day = new Color(0.75f, 0.8f, 0.85f); levels.Fog_Night = new Color(0.1f, 0.12f, 0.2f);
		levels.Fog_Day2 = new Color(0.8f, 0.75f, 0.6f); levels.Fog_Night2 = new Color(0.15f, 0.1f, 0.1f);
		levels.Fog_Day3 = new Color(0.7f, 0.8f, 0.75f); levels.Fog_Night3 = new Color(0.05f, 0.1f, 0.1f);
		// Day and night scenery; a far wall behind every level stops the shots that miss.
		levels.Theme_Obj = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			levels.Theme_Obj[i] = new GameObject(i == 0 ? "Theme_Day" : "Theme_Night");
			levels.Theme_Obj[i].SetActive(false);
			Box(Obj("Backdrop", levels.Theme_Obj[i].transform, new Vector3(950, 20, 90)), new Vector3(2200, 40, 2), "Base");
		}

		levels.Levels_Obj = new GameObject("Levels");
		GameObject camPoints = new GameObject("Cam_Points");
		levels.Cam_Pos = new GameObject[20];
		levels.Levels_Objs = new GameObject[21];
		for (int i = 0; i < 21; i++)
		{
			bool tutorial = i == 20;
			int level = tutorial ? selected : i + 1;
			Vector3 eye = new Vector3(100 * (level - 1), Eye, 0);
			if (!tutorial)
				levels.Cam_Pos[i] = Obj("Cam_Pos_" + level, camPoints.transform, eye);
			GameObject root = Obj(tutorial ? "Level_Help" : "Level_" + level, levels.Levels_Obj.transform, new Vector3(eye.x, 0, 0));
			root.SetActive(false);
			levels.Levels_Objs[i] = root;
			Level_EnemyController control = root.AddComponent<Level_EnemyController>();

			// The tutorial's enemies stand in the valley 21.5 units down CameraController's tutorial view.
			float yaw = tutorial ? -10.5f : 0, pitch = tutorial ? 21.5f : 0, ground = -21.5f * Mathf.Sin(pitch * Mathf.Deg2Rad);
			int count = Counts[theme][level - 1];
			for (int k = 0; k < count; k++)
				Enemy(root.transform, eye, yaw + 5 * Slot(k), pitch, tutorial ? 21.5f : 30 + 4 * (k % 3), "Enemy " + (k + 1), false, level == 5 || level == 15);
			if (!tutorial && Array.IndexOf(BossLevels, level) >= 0)
			{
				control.Boss = Enemy(root.transform, eye, 5 * Slot(count), 0, 38, "Boss", true, false);
				control.Boss.name = "Boss_" + level;
				control.Boss.SetActive(false);
			}
			Box(Obj("Ground", root.transform, new Vector3(eye.x, ground - 0.5f, 40)), new Vector3(100, 1, 200), "Base");
			if (tutorial)
				continue;
			// Barrel and boxes stand on the ground 5 degrees below the horizon, 2.5 degrees either side.
			GameObject barrel = Obj("Oil_Barrel", root.transform, eye + Dir(2.5f, 5) * ((Eye - 0.5f) / Mathf.Sin(5 * Mathf.Deg2Rad)));
			Box(barrel, new Vector3(0.8f, 1, 0.8f), "Oil_Barrel");
			barrel.AddComponent<OilBar_Ctrl>();
			Obj("Explosion", barrel.transform, barrel.transform.position).SetActive(false);
			GameObject boxes = Obj("WoodBoxes", root.transform, eye + Dir(-2.5f, 5) * ((Eye - 0.5f) / Mathf.Sin(5 * Mathf.Deg2Rad)));
			Box(boxes, new Vector3(1, 1, 1), "WoodBoxes");
			boxes.AddComponent<WoodFire_Ctrl>();
			Obj("Fire", boxes.transform, boxes.transform.position).SetActive(false);
		}
	}

	/// <summary>0, 1, -1, 2, -2, ...</summary>
	static int Slot(int k)
	{
		return k % 2 == 1 ? (k + 1) / 2 : -(k / 2);
	}

	/// <summary>The view direction for a yaw (right) and a pitch (down) in degrees.</summary>
	static Vector3 Dir(float yaw, float pitch)
	{
		float y = yaw * Mathf.Deg2Rad, p = pitch * Mathf.Deg2Rad;
		return new Vector3(Mathf.Sin(y) * Mathf.Cos(p), -Mathf.Sin(p), Mathf.Cos(y) * Mathf.Cos(p));
	}

	/// <summary>
	/// An enemy whose head is dist away from the eye in that direction: the root (EnemyController_New),
	/// its first child the body (Animator, EnemyDetails) with the Chest and Legs boxes, and the Head box
	/// seven levels below the body, as the enemy model's bones put it.
	/// </summary>
	static GameObject Enemy(Transform level, Vector3 eye, float yaw, float pitch, float dist, string name, bool boss, bool runner)
	{
		Vector3 head = eye + Dir(yaw, pitch) * dist, feet = head - new Vector3(0, Eye, 0);
		GameObject root = Obj(name, level, feet);
		EnemyController_New control = root.AddComponent<EnemyController_New>();
		control.Is_OnlyRun = runner;
		control.Crouch_Point = Obj("Crouch_Point", level, feet + new Vector3(1.5f, 0, 0)).transform;
		GameObject body = Obj("Body", root.transform, feet);
		body.AddComponent<Animator>();
		EnemyDetails details = body.AddComponent<EnemyDetails>();
		details.Enemy_Name = name;
		details.Enemy_Helath = 100;
		details.Is_Boss = boss;
		Box(Obj("Chest", body.transform, feet + new Vector3(0, 1.1f, 0)), new Vector3(0.5f, 0.5f, 0.3f), "Chest");
		Box(Obj("Legs", body.transform, feet + new Vector3(0, 0.45f, 0)), new Vector3(0.4f, 0.9f, 0.3f), "Legs");
		Transform bone = body.transform;
		foreach (string b in new[] { "Hips", "Spine", "Spine1", "Spine2", "Neck", "HeadBone" })
			bone = Obj(b, bone, bone.position).transform;
		GameObject headBox = Obj("Head", bone, head);
		Box(headBox, new Vector3(0.4f, 0.4f, 0.4f), "Head");
		details.Blood_HeadShot = Obj("Blood_HeadShot", headBox.transform, head);
		details.Blood_HeadShot.SetActive(false);
		details.Arrow = Obj("Arrow", body.transform, head + new Vector3(0, 0.8f, 0));
		details.Arrow.SetActive(false);
		return root;
	}

	static GameObject Obj(string name, Transform parent, Vector3 position)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent;
		obj.transform.position = position;
		return obj;
	}

	static void Box(GameObject obj, Vector3 size, string tag)
	{
		obj.AddComponent<Collider>().size = size;
		obj.tag = tag;
	}

	/// <summary>A popup: sized by its pixel inset, shown at scale 0 and hidden at the scale the code's Off methods give
	/// it, which takes the inset's width and height off the screen.</summary>
	static GUITexture Popup(string name, float alpha)
	{
		const float hiddenX = -0.472f, hiddenY = -0.3895f;
		GUITexture panel = Gui(name, 0.5f, 0.5f, hiddenX, hiddenY, alpha);
		float w = -hiddenX * Screen.width, h = -hiddenY * Screen.height;
		panel.pixelInset = new Rect(-w / 2, -h / 2, w, h);
		return panel;
	}

	/// <summary>A life bar: sized by its pixel inset, which GUI_LifeBar shortens.</summary>
	static GUITexture Bar(string name, float x, float y, float alpha)
	{
		GUITexture bar = Gui(name, x, y, 0, 0, alpha);
		bar.pixelInset = new Rect(-100, -6, 200, 12);
		return bar;
	}
}
