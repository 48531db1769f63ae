/*
 * Drives the purchase, subscription and reward paths of the bridge and plugin managers from a
 * freshly started Menu scene, reading results back from PlayerPrefs and the shared game data. The
 * constructor gives each test new GameData and a started menu, and Dispose clears the test billing
 * flag and restores time scale, both of them static state that would otherwise carry into the next
 * test. The expected gold values assume the starting balance of 2 that these assertions show.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 22: BridgeManager_Caltavo, reached by the service layer in the Menu scene (the revive payouts: MissionEndTests).</summary>
public class ServiceTests : IDisposable
{
	public ServiceTests()
	{
		// Replaced before the scene starts, so subscription and no-ads flags from an earlier test
		// never reach the menu's start-up.
		GameDataHandler.Instance.GameData = new GameData();
		Play.Start("Menu");
		Play.Wait(1);
	}

	public void Dispose()
	{
		PluginManager.Instance.BillingPaidForTests = false;
		Time.timeScale = 1;
	}

	static int Gold => PlayerPrefs.GetInt(MyGameEnums.Total_Gold);
	/// <summary>
	/// Concatenates the indices 0 to 9 whose unlock key reads "true"; for example, guns 0 and 5
	/// owned gives "05".
	/// </summary>
	static string Owned => string.Concat(Enumerable.Range(0, 10).Where(i => PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[i]) == "true"));

	[Theory]
	[InlineData(IAP_Order.IAP50, 50, true)]
	[InlineData(IAP_Order.IAP130, 130, true)]
	[InlineData(IAP_Order.IAP650, 650, true)]
	[InlineData(IAP_Order.IAP1700, 1700, true)]
	[InlineData(IAP_Order.IAP3500, 3500, true)]
	[InlineData(IAP_Order.NOADS, 0, true)]
	[InlineData((IAP_Order)15, 0, false)]
	public void GoldPacksAddGoldAndTurnOffAds(IAP_Order product, int gold, bool noAds)
	{
		// Each gold pack also sets the no-ads flag, while the out-of-range product 15 grants
		// neither gold nor no-ads.
		BridgeManager_Caltavo.Instance.RestorePurchases((int)product);
		Assert.Equal(2 + gold, Gold);
		Assert.Equal(noAds, GameDataHandler.Instance.GameData.NoadsPurchased);
	}

	[Theory]
	[InlineData(IAP_Order.UnlockAllLevels, 20, 20, 20, 3)]
	[InlineData(IAP_Order.UnlockAll, 20, 20, 20, 3)]
	[InlineData(IAP_Order.Unlock_Brownville, 20, 20, 1, 2)]
	[InlineData(IAP_Order.Unlock_Hellgate, 1, 20, 1, 2)]
	[InlineData(IAP_Order.Unlock_ShagRock, 1, 20, 20, 2)]
	public void LevelUnlocksSetTheThemesAndTheTotal(IAP_Order product, int l1, int l2, int l3, int total)
	{
		// Hellgate was bought before.
		PlayerPrefs.SetInt(MyGameEnums.Ul_Level2_Count, 20);
		// Worked example: with Hellgate already at 20 and the total at 1, Brownville leaves level
		// 3 at 1 and raises the total to 2, while UnlockAll makes it 3.
		PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels, 1);
		BridgeManager_Caltavo.Instance.RestorePurchases((int)product);
		Assert.Equal(new[] { l1, l2, l3, total }, new[] { MyGameEnums.Ul_Level1_Count, MyGameEnums.Ul_Level2_Count,
			MyGameEnums.Ul_Level3_Count, MyGameEnums.Total_UlLevels }.Select(k => PlayerPrefs.GetInt(k)));
	}

	[Theory]
	[InlineData(IAP_Order.UnlockAllWeapons, "0123456789")]
	[InlineData(IAP_Order.UnlockAll, "0123456789")]
	[InlineData(IAP_Order.UnlockSniper2, "01")]
	[InlineData(IAP_Order.UnlockSniper6, "05")]
	public void GunUnlocksMarkTheGunsOwned(IAP_Order product, string owned)
	{
		BridgeManager_Caltavo.Instance.RestorePurchases((int)product);
		// Gun 0 counts as owned from the start, so a single gun unlock gives two digits, as in
		// "01" or "05".
		Assert.Equal(owned, Owned);
	}

	// The daily benefit: paid when online, subscribed, the expiry compares earlier than now and the
	// last payout was on another day; otherwise nothing is paid.
	[Theory]
	[InlineData(true, true, BridgeManager_Caltavo.Weekly, -1, -1, true)]
	[InlineData(true, true, BridgeManager_Caltavo.Monthly, -1, -1, true)]
	[InlineData(true, true, BridgeManager_Caltavo.Yearly, -1, -1, true)]
	[InlineData(true, true, BridgeManager_Caltavo.Monthly, -1, 0, false)]
	[InlineData(true, true, BridgeManager_Caltavo.Yearly, 1, -1, false)]
	[InlineData(true, true, 0, -1, -1, false)]
	[InlineData(false, true, BridgeManager_Caltavo.Weekly, -1, -1, false)]
	[InlineData(true, false, BridgeManager_Caltavo.Weekly, -1, -1, false)]
	public void SubscriptionPaysTheDailyBenefitOnItsRule(bool online, bool subscribed, int plan, int expiryDays, int lastPaidDays, bool paid)
	{
		GameData data = GameDataHandler.Instance.GameData;
		// Set before the try so the finally always puts the plugin back offline for the next test.
		PluginManager.Instance.isInternetAvailable = online;
		try
		{
			data.IsSubscription50Purchased = subscribed;
			data.SubscriptionType = plan;
			data.SubScriptionExpiryDate = DateTime.Now.AddDays(expiryDays);
			// The date is stored as JSON of GameData.JsonDateTime; lastPaidDays 0 means paid
			// today, which blocks the payout, and -1 means yesterday.
			string before = data.lastBenfitGivenDate = JsonUtility.ToJson((GameData.JsonDateTime)DateTime.Now.AddDays(lastPaidDays));
			BridgeManager_Caltavo.Instance.Give_OfflineSubscriptionBenifit();
			// A payout is detected only by the stored date changing, not by any balance.
			Assert.Equal(paid, data.lastBenfitGivenDate != before);
			if (paid)
				Assert.Equal(DateTime.Now.Date, ((DateTime)JsonUtility.FromJson<GameData.JsonDateTime>(data.lastBenfitGivenDate)).Date);
		}
		finally { PluginManager.Instance.isInternetAvailable = false; }
	}

	[Fact]
	public void GoldVideoFromTheMenuPaysTenGold()
	{
		// Calls Get10Diamonds on the menu object by name: 2 + 10 = 12 gold, and the gold label
		// must show the same number.
		Program.Call("Menu_TheMission", "Get10Diamonds", null);
		Assert.Equal(12, Gold);
		Assert.Equal("12", Host.Find("Text_Gold").GetComponent<GUIText>().text);
	}

	[Theory]
	[InlineData(RewardType_CaltaVo.Gold, 0f, 12, 100, 1f)]
	[InlineData(RewardType_CaltaVo.Coins, 0.25f, 2, 600, 0.25f)]
	[InlineData(RewardType_CaltaVo.DoubleReward, 0f, 2, 100, 1f)]
	public void RewardedVideosPayAndUnfreezeTime(RewardType_CaltaVo reward, float scale, int gold, int cash, float scaleAfter)
	{
		// Gold and DoubleReward resume time from 0 to 1, while Coins leaves a scale of 0.25
		// untouched; Coins raises cash from 100 to 600 and gold stays at 2.
		Time.timeScale = scale;
		PluginManager.Instance.ShowRewardedVideoAd(0, reward);
		Assert.Equal(new[] { gold, cash }, new[] { Gold, PlayerPrefs.GetInt(MyGameEnums.Total_Cash) });
		Assert.Equal(scaleAfter, Time.timeScale);
	}
}
