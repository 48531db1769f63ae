using System;
using UnityEngine;
using static SceneParts;

/// <summary>
/// Menu: the menu pages, the store, the theme and level lists, the popups and the services, with
/// the values the saved scene holds. What a page slides in starts off screen on the axis its
/// tween moves (at its on-screen value on the other axis); what a page only fades in sits at its
/// spot with alpha 0. Screen layout (viewport units): top strip y 0.975 leaderboard, achievements,
/// sign-in; y 0.9 back (x 0.06), money, gold, more games (x 0.94); y 0.78 store tabs, 0.75 theme
/// tabs; the store grids at x 0.3/0.5/0.7 (panels y 0.58/0.22, buy buttons 0.46/0.1); gun and
/// armour lists on the left (x 0.1); settings buttons at x 0.47; the exit popup's buttons at
/// y 0.62; the prompts' Yes and No at the right edge (x 0.93), clear of every page's buttons.
/// </summary>
public static class MenuScene
{
	public static void Build()
	{
		GameObject cam3D = Obj("Camera_Menu3D");
		cam3D.tag = "MainCamera";
		cam3D.AddComponent<Camera>();
		foreach (string name in new[] { "Camera_Cr", "Camera_Sniper", "Camera_Armour", "Camera_LS1" })
			Obj(name, null, false).AddComponent<Camera>();

		Menu_TheMission m = Obj("Menu_TheMission").AddComponent<Menu_TheMission>();

		// Main menu (Menu_In slides these in; Btn_LB, Btn_Ach, Btn_SingInG stay put).
		Gui("Btn_Play", 2f, 0.13f, 0.16f, 0.1f);
		Gui("Btn_Set", -1.5f, 0.55f, 0.2f, 0.08f);
		Gui("Btn_Store", -1.5f, 0.43f, 0.2f, 0.08f);
		Gui("Btn_Mg", -1.5f, 0.31f, 0.2f, 0.08f);
		Gui("Btn_DailyBonus", -0.02f, -1.5f, 0.08f, 0.1f);
		Gui("Btn_Share", -0.12f, -1.5f, 0.08f, 0.1f);
		Gui("Btn_LB", 0.3f, 0.975f, 0.08f, 0.04f);
		Gui("Btn_Ach", 0.4f, 0.975f, 0.08f, 0.04f);
		Gui("Btn_SingInG", 0.5f, 0.975f, 0.08f, 0.04f);

		// Exit popup (faded in by the back key) and the shared back / more-games buttons.
		Gui("Btn_PlayOn", 0.35f, 0.62f, 0.12f, 0.08f, 0f);
		Gui("Btn_ExitGame", 0.5f, 0.62f, 0.12f, 0.08f, 0f);
		Gui("Btn_FeedBack", 0.65f, 0.62f, 0.12f, 0.08f, 0f);
		Gui("Panel_Exit", 0.5f, 0.6f, 0.5f, 0.3f, 0f);
		Gui("BlackPng_Exit", 0.5f, 0.5f, 1f, 1f, 0f);
		Gui("Btn_Back_Set", 0.06f, 1.5f, 0.1f, 0.08f);
		Gui("Btn_Mg_Set", 0.94f, 1.5f, 0.1f, 0.08f);

		// Settings.
		Gui("Btn_Promo", -1.5f, -1.5f, 0.2f, 0.07f);
		Gui("Btn_Music", 1.5f, -1.5f, 0.2f, 0.07f);
		Gui("Btn_Sound", -1.5f, -1.5f, 0.2f, 0.07f);
		Gui("Btn_Help", 1.5f, -1.5f, 0.2f, 0.07f);
		Gui("Btn_Credits", -1.5f, -1.5f, 0.2f, 0.07f);
		Obj("PrivacyPolicyObj");

		// Store chrome: money and gold panels, the five tabs (up and down art on one spot).
		Gui("Panel_Money", 0.55f, 1.5f, 0.16f, 0.08f);
		Gui("Panel_Gold", 0.75f, 1.5f, 0.16f, 0.08f);
		Label("Text_Money", 0.55f, 1.5f);
		Label("Text_Gold", 0.75f, 1.5f);
		string[] tabs = { "Sniper1", "Armour2", "Logistics3", "Cash4", "Bullion5" };
		for (int i = 0; i < tabs.Length; i++)
		{
			Gui("Tab_" + tabs[i] + "_Up", 0.3f + 0.12f * i, 0.78f, 0.11f, 0.07f, 0f);
			Gui("Tab_" + tabs[i] + "_Down", 0.3f + 0.12f * i, 0.78f, 0.11f, 0.07f, 0f);
		}

		// Bullion, cash and logistics grids: six panels and six buy buttons each, on one 3 x 2
		// layout; only the shown grid is opaque, and the scripts act only on opaque ones.
		GameObject bullions = Grid("Bullions", 0.16f, 0.12f, 0.58f, 0.22f);
		GameObject bullionsBuy = Grid("Bullions_Btn_Buy", 0.12f, 0.06f, 0.46f, 0.1f);
		GameObject cash = Grid("CashPack_Obj", 0.16f, 0.12f, 0.58f, 0.22f);
		GameObject cashBuy = Grid("CashPackBuy_Obj", 0.12f, 0.06f, 0.46f, 0.1f);
		GameObject logistics = Grid("Logistics_Obj", 0.16f, 0.12f, 0.58f, 0.22f);
		GameObject logisticsBuy = Grid("LogisticsBuy_Obj", 0.12f, 0.06f, 0.46f, 0.1f);
		Transform costs = Obj("CostObj").transform;
		m.Cost_Btn = Many(6, i => Label("Cost_Btn[" + i + "]", 0.3f + 0.2f * (i % 3), -1.5f, costs));
		foreach (string name in new[] { "Panel_Bars", "Panel_Bullets", "Panel_HealthPacks" })
			Gui(name, 0.5f, 0.85f, 0.2f, 0.05f, 0f);
		Label("Text_Bullets", 0.4f, 0.85f);
		Label("Text_HealthPacks", 0.6f, 0.85f);

		// Sniper tab: the ten gun slots (hit-tested through Camera_Sniper), their highlights,
		// names, details and models, and the buy / play / unlock-all buttons.
		Transform camSniper = Host.Find("Camera_Sniper").transform;
		m.SniperGuns = Many(10, i => Gui("SniperGuns[" + i + "]", 0.1f, 0.7f - 0.07f * i, 0.16f, 0.06f, 0.5f, camSniper));
		m.SniperGunsSel = Many(10, i => Gui("SniperGunsSel[" + i + "]", 0.1f, 0.7f - 0.07f * i, 0.16f, 0.06f, 0f, camSniper));
		m.Is_Snipers_Sel = new bool[10];
		Grid("GunNames_Obj", 10, 0.3f, 0.05f, i => new Vector2(0.5f, 0.65f));
		Grid("GunDetails_Obj", 10, 0.3f, 0.2f, i => new Vector2(0.5f, 0.45f));
		Transform guns = Obj("Sniper_Obj").transform;
		m.Snipers = Many(10, i => Obj("Snipers[" + i + "]", guns, false));
		Gui("Btn_Buy_Sniper", 0.52f, -1.5f, 0.1f, 0.08f);
		Gui("Btn_PlayGame", 0.7f, -1.5f, 0.12f, 0.08f);
		Gui("Btn_UnlckAllGuns", 0.5f, -1.5f, 0.2f, 0.05f);
		foreach (string name in new[] { "Panel_Cash_Sniper", "Panel_Gold_Sniper", "Panel_Video_Sniper" })
			Gui(name, 0.53f, -1.5f, 0.12f, 0.08f, 0f);
		foreach (string name in new[] { "Text_SniperPrice", "Text_ArmourPrice1", "Text_ArmourPrice2" })
			Label(name, 0.59f, -1.5f).fontSize = 24;
		foreach (string name in new[] { "BuyNowButt", "BuyNow6Gun", "TimerButt", "Btn_Video1", "Btn_Video2" })
			Obj(name, null, false);

		// Armour tab.
		Transform camArmour = Host.Find("Camera_Armour").transform;
		m.Armours = Many(6, i => Gui("Armours[" + i + "]", 0.1f, 0.7f - 0.08f * i, 0.16f, 0.07f, 0.5f, camArmour));
		m.ArmourSel = Many(6, i => Gui("ArmourSel[" + i + "]", 0.1f, 0.7f - 0.08f * i, 0.16f, 0.07f, 0f, camArmour));
		m.Is_Armour_Sel = new bool[6];
		Grid("ArmourNames_Obj", 6, 0.3f, 0.05f, i => new Vector2(0.5f, 0.65f));
		Grid("ArmourImage_Obj", 6, 0.2f, 0.2f, i => new Vector2(0.5f, 0.45f));
		Grid("ArmourDur_Obj", 6, 0.2f, 0.04f, i => new Vector2(0.75f, 0.5f));
		Grid("ArmourDef_Obj", 6, 0.2f, 0.04f, i => new Vector2(0.75f, 0.42f));
		Gui("Btn_Fix_Armour", 0.55f, -1.5f, 0.12f, 0.08f);
		Gui("Btn_Buy_Armour", 0.7f, -1.5f, 0.12f, 0.08f);
		Gui("Panel_Cash_Armour", 0.4f, -1.5f, 0.12f, 0.08f);
		Label("Text_ArmourPrice", 0.4f, -1.5f);

		// Theme selection: tabs, the three theme images on one spot (only the chosen one opaque),
		// Next and unlock-all-levels.
		for (int i = 1; i <= 3; i++)
		{
			Gui("Tab_Theme" + i + "_Up", 0.1f + 0.2f * i, 0.75f, 0.18f, 0.08f, 0f);
			Gui("Tab_Theme" + i + "_Down", 0.1f + 0.2f * i, 0.75f, 0.18f, 0.08f, 0f);
			Gui("ThemeImage" + i, 0.5f, 0.45f, 0.4f, 0.4f, 0f);
		}
		Gui("Btn_Next_TS", 0.94f, 0.12f, 0.1f, 0.08f);
		Gui("Btn_UnlckAllLevels", 0.5f, -1.5f, 0.2f, 0.04f);
		Gui("Ttl_Camp", 0.5f, 1.5f, 0.4f, 0.1f);
		Obj("UnlockAllLevelsPopUp", null, false);

		// Level lists: twenty slots a theme (hit-tested through Camera_LS1), under roots parked at
		// (100, 100, 100) until a theme's list opens.
		m.Levels_SL1 = Levels(1);
		m.Levels_SL2 = Levels(2);
		m.Levels_SL3 = Levels(3);
		m.Is_Levels_SL1 = new bool[20];
		Gui("Btn_Play_LS1", 0.85f, -1.5f, 0.12f, 0.08f);
		Obj("Ttl_Missions_LS1").transform.localPosition = new Vector3(0.5f, 1.5f, 0);

		// The shop scripts.
		Upgrade_Snipers snipers = Obj("Upgrade_Snipers").AddComponent<Upgrade_Snipers>();
		snipers.Tex_Buy_Sniper = Tex("Tex_Buy_Sniper");
		snipers.Tex_Equip_Sniper = Tex("Tex_Equip_Sniper");
		snipers.Tex_Equiped_Sniper = Tex("Tex_Equiped_Sniper");
		snipers.Tex_Buy_Empty = Tex("Tex_Buy_Empty");
		Upgrade_Armour armour = Obj("Upgrade_Armour").AddComponent<Upgrade_Armour>();
		armour.Tex_Buy_Armour = Tex("Tex_Buy_Armour");
		armour.Tex_Equip_Armour = Tex("Tex_Equip_Armour");
		armour.Tex_Equiped_Armour = Tex("Tex_Equiped_Armour");
		Upgrade_Bullions gold = Obj("Upgrade_Bullions").AddComponent<Upgrade_Bullions>();
		gold.Panel_Obj = bullions;
		gold.Btn_Buy_Obj = bullionsBuy;
		gold.Is_Btns = new bool[6];
		gold.ItemString = Array.ConvertAll(new[] { "minipack", "boosterpack", "propack", "superpack", "megapack", "ultrapack" },
			p => "com.integer.themissionsniper." + p);
		gold.BuyPrices = m.Cost_Btn;
		Upgrade_Cash cashShop = Obj("Upgrade_Cash").AddComponent<Upgrade_Cash>();
		cashShop.Panel_Obj = cash;
		cashShop.Btn_Buy_Obj = cashBuy;
		cashShop.Is_Btns = new bool[6];
		Upgrade_Logistics logisticsShop = Obj("Upgrade_Logistics").AddComponent<Upgrade_Logistics>();
		logisticsShop.Panel_Obj = logistics;
		logisticsShop.Btn_Buy_Obj = logisticsBuy;
		logisticsShop.Is_Btns = new bool[6];
		logisticsShop.Text_BulletCount = Host.Find("Text_Bullets").GetComponent<GUIText>();
		logisticsShop.Text_HealthPackCount = Host.Find("Text_HealthPacks").GetComponent<GUIText>();

		// The prompts over the menu (go to store, no bullets, a theme's levels) with Yes and No.
		Obj("RewardNewBie").AddComponent<RewardNewBie>();
		Gui("BlackPng", 0.5f, 0.5f, 1f, 1f, 0f);
		foreach (string name in new[] { "Panel_GoToStore", "Panel_NoBullets", "Panel_UlT1L", "Panel_UlT2L", "Panel_UlT3L" })
			Gui(name, 0.5f, 0.5f, 0.5f, 0.4f, 0f);
		Gui("Btn_Yes", 0.93f, 0.5f, 0.1f, 0.08f, 0f);
		Gui("Btn_No", 0.93f, 0.38f, 0.1f, 0.08f, 0f);

		// The floating amounts over the money, gold, bullet and health labels.
		Label("Text_Up", 0.5f, -1.5f).gameObject.AddComponent<Text_Up>();
		Label("Text_Up2", 0.5f, -1.5f).gameObject.AddComponent<Text_Up2>();

		// Sounds: each Sound_* object with its AudioSource.
		Sounds();

		// Daily bonus: the day count at start, and the panel (off to the left until opened).
		Obj("DailyBonusScript").AddComponent<DailyBonusScript>();
		GameObject bonus = Obj("_DailyBonusUI", null, false);
		bonus.transform.localPosition = new Vector3(-1500, 0, 0);
		DailyBonusUIHandler bonusUI = bonus.AddComponent<DailyBonusUIHandler>();
		bonusUI.Day_Marks = Many(7, i => Obj("Day_Marks[" + i + "]", bonus.transform));
		bonusUI.Btn_Claim = Obj("Btn_Claim", bonus.transform);

		// The discount popup: four parts that scale in, shown by the menu on its third visit.
		GameObject discount = Obj("DiscountPopUp", null, false);
		DiscountPopUpHandler discountUI = discount.AddComponent<DiscountPopUpHandler>();
		discountUI.anims = Many(4, i => Obj("anims[" + i + "]", discount.transform));

		// Device dialogs and the service bridge.
		Obj("NativePopUp").AddComponent<NativePopUp>();
		Obj("MNUseExample").AddComponent<MNUseExample>();
		Obj("BridgeManager_Caltavo").AddComponent<BridgeManager_Caltavo>();
	}

	/// <summary>
	/// A parent with n transparent GUITexture children placed by at(i); its
	/// GetComponentsInChildren(typeof(GUITexture)) lists them in order.
	/// </summary>
	static GameObject Grid(string name, int n, float w, float h, Func<int, Vector2> at)
	{
		GameObject parent = Obj(name);
		for (int i = 0; i < n; i++)
		{
			Vector2 p = at(i);
			Gui(name + "[" + i + "]", p.x, p.y, w, h, 0f, parent.transform);
		}
		return parent;
	}

	/// <summary>
	/// A store grid: six children, three a row, upper row at y0 and lower row at y1.
	/// </summary>
	static GameObject Grid(string name, float w, float h, float y0, float y1)
	{
		return Grid(name, 6, w, h, i => new Vector2(0.3f + 0.2f * (i % 3), i < 3 ? y0 : y1));
	}

	/// <summary>
	/// Theme N's root with its twenty level slots, five a row, four rows.
	/// </summary>
	static GUITexture[] Levels(int theme)
	{
		GameObject root = Obj("Theme" + theme + "Levels", null, false);
		root.transform.position = new Vector3(100, 100, 100);
		return Many(20, i => Gui("Levels_SL" + theme + "[" + i + "]", 0.2f + 0.15f * (i % 5), 0.6f - 0.13f * (i / 5), 0.1f, 0.1f, 0.5f, root.transform));
	}

	static Texture Tex(string name)
	{
		return new Texture { name = name };
	}

	static T[] Many<T>(int n, Func<int, T> make)
	{
		T[] items = new T[n];
		for (int i = 0; i < n; i++)
			items[i] = make(i);
		return items;
	}
}
