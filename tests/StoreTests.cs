/*
 * Drives the Menu scene's store through named tap routes and direct method calls, checking saved
 * values, label text, button textures and panel alphas. Each test starts the menu through Start,
 * which writes the chosen cash and gold before the scene loads. Console output is captured so the
 * billing stub's messages can be asserted, and the constructor and Dispose reset the static
 * level-selection counter and billing flag around each test. Shown condenses tab and grid
 * visibility into one string, and GoToStorePopupOpensTheStoreOnLogistics is the shared follow-up
 * for every case where funds fall short.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 3 to 8: the Menu scene's store, from the start with taps and uGUI calls.</summary>
public class StoreTests : IDisposable
{
	readonly StringWriter log = new StringWriter();
	/// <summary>
	/// The console writer is process-wide, so the original is kept and restored in Dispose;
	/// otherwise later tests would keep writing into this log.
	/// </summary>
	readonly TextWriter console = Console.Out;

	public StoreTests()
	{
		// Static, so a value left by an earlier test would survive into this one without this
		// reset.
		Menu_TheMission.LevelSelectionCount = 0;
		PluginManager.Instance.BillingPaidForTests = false;
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		PluginManager.Instance.BillingPaidForTests = false;
	}

	static void Tap(string route) => MenuPlay.Tap(route);
	static int Cash => MenuPlay.Int(MyGameEnums.Total_Cash);
	static int Gold => MenuPlay.Int(MyGameEnums.Total_Gold);
	/// <summary>
	/// Labels reads as "cash,gold" and Floating as the two floating change texts, for example
	/// "-30000,-30".
	/// </summary>
	static string Labels => MenuPlay.Text("Text_Money") + "," + MenuPlay.Text("Text_Gold");
	static string Floating => MenuPlay.Text("Text_Up") + "," + MenuPlay.Text("Text_Up2");

	/// <summary>
	/// Defaults to 100 cash and 2 gold; more runs after they are written and before the load, so it
	/// can set further keys or override these.
	/// </summary>
	static void Start(int cash = 100, int gold = 2, Action more = null)
	{
		MenuPlay.Start(() =>
		{
			PlayerPrefs.SetInt(MyGameEnums.Total_Cash, cash);
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold, gold);
			more?.Invoke();
		});
	}

	/// <summary>The highlighted tab, and which grids are shown (opaque) or cameras on.</summary>
	static string Shown()
	{
		// A tab counts as highlighted when its Up image has an alpha of at least 0.5 and its Down
		// image an alpha of 0. A grid counts as shown at an alpha of at least 0.5, and cameras
		// count when active, giving strings such as "Sniper1|Camera_Sniper".
		string[] tabs = { "Sniper1", "Armour2", "Logistics3", "Cash4", "Bullion5" };
		string[] grids = { "Bullions_Btn_Buy[0]", "CashPackBuy_Obj[0]", "LogisticsBuy_Obj[0]" };
		return string.Join(",", tabs.Where(t => MenuPlay.Alpha("Tab_" + t + "_Up") >= 0.5f && MenuPlay.Alpha("Tab_" + t + "_Down") == 0f))
			+ "|" + string.Join(",", grids.Where(g => MenuPlay.Alpha(g) >= 0.5f)
				.Concat(new[] { "Camera_Sniper", "Camera_Armour" }.Where(MenuPlay.Active)));
	}

	/// <summary>
	/// Expects the popup visible at alpha 0.5; Yes must hide it and land on store page 4 with the
	/// logistics tab and grid shown.
	/// </summary>
	static void GoToStorePopupOpensTheStoreOnLogistics()
	{
		Assert.Equal(0.5f, MenuPlay.Alpha("Panel_GoToStore"));
		Tap("Btn_Yes");
		Assert.Equal(0f, MenuPlay.Alpha("Panel_GoToStore"));
		Assert.Equal(4, MenuPlay.Page);
		Assert.Equal("Logistics3|LogisticsBuy_Obj[0]", Shown());
	}

	// Job 3.
	[Fact]
	public void StoreTabsAndTheMoneyAndGoldPanelsOpenTheirPages()
	{
		// The store opens on page 4 with the bullion tab, and the money and gold panels jump to
		// the cash and bullion tabs.
		Start();
		Tap("Btn_Store");
		Assert.Equal(4, MenuPlay.Page);
		Assert.Equal(0.93f, MenuPlay.Y("Text_Money"), 3);
		Assert.Equal("100,2", Labels);
		Assert.Equal("Bullion5|Bullions_Btn_Buy[0]", Shown());
		Tap("Tab_Sniper1_Down");
		Assert.Equal("Sniper1|Camera_Sniper", Shown());
		Tap("Tab_Armour2_Down");
		Assert.Equal("Armour2|Camera_Armour", Shown());
		Tap("Tab_Logistics3_Down");
		Assert.Equal("Logistics3|LogisticsBuy_Obj[0]", Shown());
		Assert.Equal("50,5", MenuPlay.Text("Text_Bullets") + "," + MenuPlay.Text("Text_HealthPacks"));
		Tap("Tab_Cash4_Down");
		Assert.Equal("Cash4|CashPackBuy_Obj[0]", Shown());
		Tap("Tab_Bullion5_Down");
		Assert.Equal("Bullion5|Bullions_Btn_Buy[0]", Shown());
		Tap("Panel_Money");
		Assert.Equal("Cash4|CashPackBuy_Obj[0]", Shown());
		Tap("Panel_Gold");
		Assert.Equal("Bullion5|Bullions_Btn_Buy[0]", Shown());
	}

	// Job 4.
	[Fact]
	public void PickAGunBuyItWithCashAndGoldThenEquipIt()
	{
		// Route strings are taps in the order given, separated by spaces. Gun 4 costs 30000 cash
		// and 30 gold, so 40000 and 40 leave 10000 and 10.
		Start(40000, 40);
		Tap("Btn_Store Tab_Sniper1_Down SniperGuns[4]");
		Assert.Equal("30000,30", MenuPlay.Text("Text_ArmourPrice1") + "," + MenuPlay.Text("Text_ArmourPrice2"));
		Assert.Equal("Tex_Buy_Sniper", MenuPlay.Texture("Btn_Buy_Sniper"));
		// The first tap buys and turns the button into Equip; the second equips the gun, setting
		// Selected_Sniper to 4 and showing Equiped.
		Tap("Btn_Buy_Sniper");
		Assert.Equal("10000,10", Labels);
		Assert.Equal("-30000,-30", Floating);
		Assert.Equal("true", PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[4]));
		Assert.Equal("Tex_Equip_Sniper", MenuPlay.Texture("Btn_Buy_Sniper"));
		Tap("Btn_Buy_Sniper");
		Assert.Equal(4, MenuPlay.Int(MyGameEnums.Selected_Sniper));
		Assert.Equal("Tex_Equiped_Sniper", MenuPlay.Texture("Btn_Buy_Sniper"));
	}

	// Unlock All bought while the gun shop is open refreshes it: gun 9 equips at once.
	[Fact]
	public void UnlockAllRefreshesTheOpenGunShop()
	{
		Start();
		Tap("Btn_Store Tab_Sniper1_Down");
		// Granted while the gun shop is open, so tapping gun 9 and then Buy equips it with no
		// popup.
		BridgeManager_Caltavo.Instance.RestorePurchases((int)IAP_Order.UnlockAll);
		Tap("SniperGuns[9] Btn_Buy_Sniper");
		Assert.Equal(9, MenuPlay.Int(MyGameEnums.Selected_Sniper));
		Assert.Equal(0f, MenuPlay.Alpha("Panel_GoToStore"));
	}

	// Reopened, the gun shop shows gun 0's model, and a tap on the gun last viewed selects it.
	[Fact]
	public void TheReopenedGunShopStartsOnGunZero()
	{
		Start();
		// Views gun 5, goes back, then reopens the gun shop.
		Tap("Btn_Store Tab_Sniper1_Down SniperGuns[5] Btn_Back_Set Btn_Store Tab_Sniper1_Down");
		Assert.True(MenuPlay.Active("Snipers[0]") && !MenuPlay.Active("Snipers[5]"));
		Tap("SniperGuns[5]");
		Assert.True(MenuPlay.Active("Snipers[5]") && !MenuPlay.Active("Snipers[0]"));
	}

	// Gun 4 costs 30000 cash and 30 gold: both must cover it (an exact balance does), else the
	// go-to-store popup opens and nothing is charged.
	[Theory]
	[InlineData(30000, 30, true)]
	[InlineData(29999, 1000, false)]
	[InlineData(100000, 29, false)]
	public void GunNeedsBothCashAndGoldElseTheGoToStorePopupOpens(int cash, int gold, bool bought)
	{
		Start(cash, gold);
		Tap("Btn_Store Tab_Sniper1_Down SniperGuns[4] Btn_Buy_Sniper");
		// Worked example: an exact 30000 and 30 leave 0 and 0, while 29999 cash or 29 gold is one
		// short and nothing is charged.
		Assert.Equal(bought ? new[] { cash - 30000, gold - 30 } : new[] { cash, gold }, new[] { Cash, Gold });
		Assert.Equal(bought ? "true" : "false", PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[4]));
		if (bought)
			Assert.Equal(0f, MenuPlay.Alpha("Panel_GoToStore"));
		else
			GoToStorePopupOpensTheStoreOnLogistics();
	}

	// Gun 1 (watch videos or buy it) unlocks 24 hours after the first start, after five
	// videos, or by its purchase result; an unpaid purchase grants nothing.
	[Theory]
	[InlineData("timer", 24.01, true)]
	[InlineData("timer", 23.9, false)]
	[InlineData("videos", 5, true)]
	[InlineData("videos", 4, false)]
	[InlineData("purchase", 1, true)]
	[InlineData("purchase", 0, false)]
	public void GunOneUnlocksByTheTimerFiveVideosOrItsPurchase(string way, double amount, bool owned)
	{
		Start(more: () =>
		{
			if (way == "timer")
			{
				PlayerPrefs.SetInt("TimerFirst", 1);
				// The start time is written in round-trip UTC format, amount hours ago: 24.01 is
				// past the 24 hours and 23.9 is not.
				PlayerPrefs.SetString(MyGameEnums.Timer_Start, DateTime.UtcNow.AddHours(-amount).ToString("o", CultureInfo.InvariantCulture));
			}
		});
		Tap("Btn_Store Tab_Sniper1_Down SniperGuns[1]");
		// Only the videos case calls watchSuccess, once per video; every other case counts zero.
		int videos = way == "videos" ? (int)amount : 0;
		for (int i = 0; i < videos; i++)
			Program.Call("Upgrade_Snipers", "watchSuccess", null);
		if (way == "purchase")
		{
			// Paid only for amount 1, so the purchase with 0 is the unpaid case.
			PluginManager.Instance.BillingPaidForTests = amount == 1;
			Program.Call("Upgrade_Snipers", "Unlock2NdSniper", null);
		}
		// A second of frames passes before any state is read, the same for all three ways.
		Play.Wait(1);

		Assert.Equal(owned ? "true" : "false", PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[1]));
		Assert.Equal(owned ? "Tex_Equip_Sniper" : "Tex_Buy_Empty", MenuPlay.Texture("Btn_Buy_Sniper"));
		Assert.Equal(!owned, MenuPlay.Active("BuyNowButt") && MenuPlay.Active("TimerButt"));
		if (!owned)
			Assert.Equal("Watch " + (5 - videos) + " Videos to\nUnlock the Gun", MenuPlay.Text("Text_ArmourPrice1"));
		// The price label sits at 0.2 while the gun is locked and at -1.5 once it is owned.
		Assert.Equal(owned ? -1.5f : 0.2f, MenuPlay.Y("Text_ArmourPrice1"), 3);
	}

	[Fact]
	public void GunFiveOffersItsPurchase()
	{
		Start();
		Tap("Btn_Store Tab_Sniper1_Down SniperGuns[5]");
		// The offer shows only while gun 5 is viewed, and it disappears once the paid
		// Unlock6thSniper has unlocked the gun.
		Assert.True(MenuPlay.Active("BuyNow6Gun"));
		Tap("SniperGuns[4]");
		Assert.False(MenuPlay.Active("BuyNow6Gun"));
		Tap("SniperGuns[5]");
		PluginManager.Instance.BillingPaidForTests = true;
		Program.Call("Upgrade_Snipers", "Unlock6thSniper", null);
		Assert.Equal("true", PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[5]));
		Assert.False(MenuPlay.Active("BuyNow6Gun"));
		Assert.Equal("Tex_Equip_Sniper", MenuPlay.Texture("Btn_Buy_Sniper"));
	}

	// Job 5.
	[Fact]
	public void PickArmourBuyItThenEquipIt()
	{
		// Armour 1 costs 1500, so 2000 cash leaves 500, with gold unchanged at 2.
		Start(2000);
		Tap("Btn_Store Tab_Armour2_Down");
		// Armour 0 is already equipped at the start.
		Assert.Equal("Tex_Equiped_Armour", MenuPlay.Texture("Btn_Buy_Armour"));
		Tap("Armours[1]");
		Assert.Equal("1500", MenuPlay.Text("Text_ArmourPrice"));
		Assert.Equal("Tex_Buy_Armour", MenuPlay.Texture("Btn_Buy_Armour"));
		Tap("Btn_Buy_Armour");
		Assert.Equal("500,2", Labels);
		Assert.Equal("true", PlayerPrefs.GetString(MyGameEnums.Ul_Armour_Count[1]));
		Assert.Equal("Tex_Equip_Armour", MenuPlay.Texture("Btn_Buy_Armour"));
		Tap("Btn_Buy_Armour");
		Assert.Equal(1, MenuPlay.Int(MyGameEnums.Selected_Armour));
		Assert.Equal("Tex_Equiped_Armour", MenuPlay.Texture("Btn_Buy_Armour"));
	}

	// Armour 0's repair (250 cash) is offered, and charged, only while its strength is under 1.
	[Theory]
	[InlineData(0.5f, 1000, true, 750)]
	[InlineData(1f, 1000, false, 1000)]
	[InlineData(0.5f, 249, true, 249)]
	public void RepairIsOfferedAndChargedOnlyUnderStrengthOne(float strength, int cash, bool offered, int cashAfter)
	{
		Start(cash, more: () => PlayerPrefs.SetFloat(MyGameEnums.Armour_Strength[0], strength));
		Tap("Btn_Store Tab_Armour2_Down");
		// The repair button is drawn at alpha 0.5 when offered and at 0.2 when not.
		Assert.Equal(offered ? 0.5f : 0.2f, MenuPlay.Alpha("Btn_Fix_Armour"));
		Tap("Btn_Fix_Armour");
		Assert.Equal(cashAfter, Cash);
		// A paid repair restores strength to 100, as in 1000 − 250 = 750, and the button greys
		// again afterwards.
		Assert.Equal(cashAfter < cash ? 100f : strength, PlayerPrefs.GetFloat(MyGameEnums.Armour_Strength[0]));
		Assert.Equal(cashAfter < cash || !offered ? 0.2f : 0.5f, MenuPlay.Alpha("Btn_Fix_Armour"));
		// Offered but not charged means 249 cash was short of 250, the one case that opens the
		// popup.
		if (offered && cashAfter == cash)
			GoToStorePopupOpensTheStoreOnLogistics();
		else
			Assert.Equal(0f, MenuPlay.Alpha("Panel_GoToStore"));
	}

	// Job 6.
	[Fact]
	public void BuyBulletsAndHealthPacksWithCash()
	{
		Start(5000);
		// Item 0 adds 20 bullets for 200 cash (50 to 70). Item 4 then adds 10 health packs for
		// 1750, leaving 5000 − 200 − 1750 = 3050.
		Tap("Btn_Store Tab_Logistics3_Down LogisticsBuy_Obj[0]");
		Assert.Equal("70", MenuPlay.Text("Text_Bullets"));
		Assert.Equal("-200,+20", Floating);
		Tap("LogisticsBuy_Obj[4]");
		Assert.Equal("15", MenuPlay.Text("Text_HealthPacks"));
		Assert.Equal("3050,2", Labels);
		// The first four saved fields are cash, gold, bullets and health packs.
		Assert.Equal("3050,2,70,15", string.Join(",", MenuPlay.Saved().Split(',').Take(4)));
	}

	// Health packs x15 cost 2500 and bullets x100 cost 700.
	[Theory]
	[InlineData(5, 2500, "0,2,50,20")]
	[InlineData(2, 699, "699,2,50,5")]
	public void LogisticsBuysOnAnExactBalanceElseTheGoToStorePopupOpens(int item, int cash, string after)
	{
		Start(cash);
		Tap("Btn_Store Tab_Logistics3_Down LogisticsBuy_Obj[" + item + "]");
		Assert.Equal(after, string.Join(",", MenuPlay.Saved().Split(',').Take(4)));
		// A failed buy leaves cash as the first field unchanged, which is how the popup case is
		// recognised.
		if (after.StartsWith(cash + ","))
			GoToStorePopupOpensTheStoreOnLogistics();
		else
			Assert.Equal(0f, MenuPlay.Alpha("Panel_GoToStore"));
	}

	// Job 7: pack 0 gives 1500 cash for 5 gold (by its button), pack 1 6000 for 20 (by its panel).
	[Fact]
	public void TradeGoldForCash()
	{
		// Pack 0 gives 100 + 1500 = 1600 cash and 25 − 5 = 20 gold; pack 1 then gives 7600 cash
		// and 0 gold.
		Start(100, 25);
		Tap("Btn_Store Tab_Cash4_Down CashPackBuy_Obj[0]");
		Assert.Equal("1600,20", Labels);
		Assert.Equal("-5,+1500", Floating);
		Tap("CashPack_Obj[1]");
		Assert.Equal("7600,0", Labels);
	}

	[Fact]
	public void CashPackShortOfGoldOpensTheGoToStorePopup()
	{
		// 19 gold is one short of pack 1's 20, so nothing changes.
		Start(100, 19);
		Tap("Btn_Store Tab_Cash4_Down CashPack_Obj[1]");
		Assert.Equal(new[] { 100, 19 }, new[] { Cash, Gold });
		GoToStorePopupOpensTheStoreOnLogistics();
	}

	// Job 8: the store opens on the bullion packs; a tap requests the pack, and the unlock-all-guns
	// button its product; unpaid, nothing is granted (nor bought from the hidden grids on the same
	// spots); paid, the pack's gold arrives.
	[Fact]
	public void BullionPacksAndUnlockAllGunsRequestTheirPurchase()
	{
		Start();
		string saved = MenuPlay.Saved();
		Tap("Btn_Store Bullions_Btn_Buy[0] Tab_Sniper1_Down Btn_UnlckAllGuns");
		Assert.Contains("[Billing] product 0 (Normal): no store, not paid", log.ToString());
		Assert.Contains("[Billing] product 7 (Normal): no store, not paid", log.ToString());
		// Neither unpaid request changed anything saved.
		Assert.Equal(saved, MenuPlay.Saved());

		PluginManager.Instance.BillingPaidForTests = true;
		// Pack 2 adds 300 gold once paid: 2 + 300 = 302, with cash left at 100.
		Tap("Tab_Bullion5_Down Bullions_Btn_Buy[2]");
		Assert.Equal(302, Gold);
		Assert.Equal("100,302", Labels);
	}

	// The other purchase requests of the menu, unpaid: a pack by its panel, unlock-all-levels on
	// theme selection, and gun 5's offer.
	[Theory]
	[InlineData("Btn_Store", "Bullions[5]", IAP_Order.IAP3500)]
	[InlineData("Btn_Play", "Btn_UnlckAllLevels", IAP_Order.UnlockAllLevels)]
	[InlineData("Btn_Store Tab_Sniper1_Down SniperGuns[5]", "Unlock6thSniper", IAP_Order.UnlockSniper6)]
	public void UnpaidPurchaseRequestsGrantNothing(string route, string request, IAP_Order product)
	{
		Start();
		Tap(route);
		string saved = MenuPlay.Saved();
		// A request that is not a scene object is called by name on Upgrade_Snipers; otherwise it
		// is tapped.
		if (Host.Find(request) == null)
			Program.Call("Upgrade_Snipers", request, null);
		else
			Tap(request);
		// The billing stub logs the product's number, for example 7 for unlocking all guns.
		Assert.Contains("[Billing] product " + (int)product + " (Normal): no store, not paid", log.ToString());
		Assert.Equal(saved, MenuPlay.Saved());
	}
}
