/*
 * Turns the results of purchases, rewarded ads, subscriptions and sign-in into saved game state.
 * Purchase results arrive as an integer cast to IAP_Order. Each case writes PlayerPrefs keys or
 * flags on GameDataHandler's GameData, refreshes the menu or sniper screen when its static script
 * reference is set, and shows a toast. Subscription methods read the plan type and dates from
 * GameData and store the grant time in lastBenfitGivenDate as JSON, so the next check can compare
 * days. Instance is assigned in Awake, so callers need this component awake first.
 */
using UnityEngine;
public class BridgeManager_Caltavo : MonoBehaviour
{
	/// <summary>
	/// Each Awake overwrites this, so with two components in a scene the one that woke last is the
	/// one callers reach.
	/// </summary>
	public static BridgeManager_Caltavo Instance;
	/// <summary>
	/// These values are matched against GameData.SubscriptionType; a stored value outside 1 to 3
	/// matches no named case.
	/// </summary>
	public const int Weekly=1;
	public const int Monthly=2;
	public const int Yearly=3;

	void Awake()
	{
		Instance = this;
	}

	/*----------- Restore Purchases----------------*/
	public void RestorePurchases(int index)
	{
		// The switch has no default, so an index that matches no IAP_Order case changes nothing.
		switch((IAP_Order)index)
		{
		// Gold packs add their amount to the stored total: with Total_Gold at 100, IAP300 writes
		// 400. A missing key reads as 0, so the first pack starts from zero. Every gold pack also
		// sets NoadsPurchased.
		case IAP_Order.IAP50:
			GameDataHandler.Instance.GameData.NoadsPurchased=true;
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold,PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+50);
			// Get_Prefs re-reads the saved values so the menu shows the new total. Unity's object
			// test skips this when the menu script is absent or destroyed.
			if (Menu_TheMission.myScript)
			{
				Menu_TheMission.myScript.Get_Prefs();
			}
			PluginManager.Instance.ShowToast("50 Gold Added Successfully");
			break;
		case IAP_Order.IAP130:
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold,PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+130);
			GameDataHandler.Instance.GameData.NoadsPurchased=true;
			if (Menu_TheMission.myScript)
			{
				Menu_TheMission.myScript.Get_Prefs();
			}
			PluginManager.Instance.ShowToast("130 Gold Added Successfully");
			break;
		case IAP_Order.IAP300:
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold,PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+300);
			GameDataHandler.Instance.GameData.NoadsPurchased=true;
			if (Menu_TheMission.myScript)
			{
				Menu_TheMission.myScript.Get_Prefs();
			}
			PluginManager.Instance.ShowToast("300 Gold Added Successfully");
			break;
		case IAP_Order.IAP650:
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold,PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+650);
			GameDataHandler.Instance.GameData.NoadsPurchased=true;
			if (Menu_TheMission.myScript)
			{
				Menu_TheMission.myScript.Get_Prefs();
			}
			PluginManager.Instance.ShowToast("650 Gold Added Successfully");
			break;

		case IAP_Order.IAP1700:
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold,PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+1700);
			GameDataHandler.Instance.GameData.NoadsPurchased=true;
			if (Menu_TheMission.myScript)
			{
				Menu_TheMission.myScript.Get_Prefs();
			}
			PluginManager.Instance.ShowToast("1700 Gold Added Successfully");
			break;
		case IAP_Order.IAP3500:
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold,PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+3500);
			GameDataHandler.Instance.GameData.NoadsPurchased=true;
			if (Menu_TheMission.myScript)
			{
				Menu_TheMission.myScript.Get_Prefs();
			}
			PluginManager.Instance.ShowToast("3500 Gold Added Successfully");
			break;

		// Only sets the flag, with no toast or screen refresh.
		case IAP_Order.NOADS:
			GameDataHandler.Instance.GameData.NoadsPurchased=true;
			break;
		// This case saves nothing itself; the unlock happens only through Upgrade_Snipers, so
		// nothing changes when that screen is not loaded.
		case IAP_Order.UnlockAllWeapons:
			if (Upgrade_Snipers.myScript)
			{
				Upgrade_Snipers.myScript.UnlockAllChk();
			}
			break;
		case IAP_Order.UnlockAllLevels:
			// Sets each region's count to 20 and fixes Total_UlLevels at exactly 3, rather than
			// adding to it as the single-region cases do.
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level1_Count,20);
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level2_Count,20);
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level3_Count,20);
			PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels,3);
			PluginManager.Instance.ShowToast("Congrats!! All Levels Unlocked Successfully");
			break;
		case IAP_Order.Unlock_Brownville:
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level1_Count,20);
			// Total_UlLevels rises by one on every call, e.g. 1 becomes 2, without checking
			// whether Ul_Level1_Count was already 20.
			PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels,PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels)+1);
			PluginManager.Instance.ShowToast("Congrats!! All  BrownWille Levels Unlocked Successfully");
			break;
		case IAP_Order.Unlock_Hellgate:
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level2_Count,20);
			PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels,PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels)+1);
			PluginManager.Instance.ShowToast("Congrats!! All  HellGate Levels Unlocked Successfully");
			break;
		case IAP_Order.Unlock_ShagRock:
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level3_Count,20);
			PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels,PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels)+1);
			PluginManager.Instance.ShowToast("Congrats!! All  Shag Rocks Levels Unlocked Successfully");
			break;
		case IAP_Order.UnlockSniper2:
			if (Upgrade_Snipers.myScript)
			{
				Upgrade_Snipers.myScript.Unlock2NdSniperSuccess();
			}
			break;
		// Besides the sniper unlock, hides the menu's BuyNow6Gun object so the buy button no
		// longer shows.
		case IAP_Order.UnlockSniper6:
			if (Upgrade_Snipers.myScript)
			{
				Upgrade_Snipers.myScript.Unlock6thSniperSuccess();
			}
			if (Menu_TheMission.myScript)
			{
				Menu_TheMission.myScript.BuyNow6Gun.SetActive(false);
			}
			break;
		case IAP_Order.UnlockAll:
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level1_Count,20);
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level2_Count,20);
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level3_Count,20);
			PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels,3);
			// Writes "true" under the first ten keys of Ul_Sniper_Count; the array must hold at
			// least ten entries or indexing throws.
			for(int i=0;i<10;i++)
			{
				PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[i],"true");
			}
			if (Upgrade_Snipers.myScript)
			{
				Upgrade_Snipers.myScript.UnlockAllChk();
			}
			break;
		}
	}
			/*----------- SubScription ----------------*/

	public void OnSubscriptionExpire()
	{
		// Every branch, including default, only breaks, so a call changes no state.
		switch(GameDataHandler.Instance.GameData.SubscriptionType)
		{
		case Weekly:
			break;
		case Monthly:
			break;
		case Yearly:
			break;
		default:
			break;
		}
	}

	void RemoveAdsFree()
	{
		// Checks only the first product ID in InAppProducts. The no-ads flag is cleared when that
		// product has no receipt, and left alone when the handler does not exist.
		if (InappPurchaseHandler.Instance && !InappPurchaseHandler.Instance.products[InappPurchaseHandler.Instance.InAppProducts[0]].hasReceipt)
		{
			GameDataHandler.Instance.GameData.NoadsPurchased=false;
		}
	}

	public void Give_OfflineSubscriptionBenifit()
	{
		// Nothing happens unless the internet is available and the subscription flag is set.
		if (PluginManager.Instance.isInternetAvailable && GameDataHandler.Instance.GameData.IsSubscription50Purchased)
		{
			switch(GameDataHandler.Instance.GameData.SubscriptionType)
			{
			case Weekly:
				// CompareTo below 0 means the stored expiry is earlier than CurrentDateTime. Only
				// then is the grant date checked, and the benefit is given when its day of the
				// month differs from today's. Since only Day is compared, the 5th of one month and
				// the 5th of the next count as the same day.
				if(GameDataHandler.Instance.GameData.SubScriptionExpiryDate.CompareTo(PluginManager.Instance.CurrentDateTime)<0)
				{
					System.DateTime lastDatePlayed=JsonUtility.FromJson<GameData.JsonDateTime>(GameDataHandler.Instance.GameData.lastBenfitGivenDate);
					if(lastDatePlayed.Day!=PluginManager.Instance.CurrentDateTime.Day)
					{
						// This break leaves the whole switch, so OnSubscriptionExpire runs only
						// when no benefit was given.
						Weekley_Subscription_DailyBenifit();
						break;
					}
				}
				OnSubscriptionExpire();
				break;
			case Monthly:
				if(GameDataHandler.Instance.GameData.SubScriptionExpiryDate.CompareTo(PluginManager.Instance.CurrentDateTime)<0)
				{
					System.DateTime lastDatePlayed=JsonUtility.FromJson<GameData.JsonDateTime>(GameDataHandler.Instance.GameData.lastBenfitGivenDate);
					if(lastDatePlayed.Day!=PluginManager.Instance.CurrentDateTime.Day)
					{
						Monthly_Subscription_DailyBenifit();
						break;
					}
				}
				OnSubscriptionExpire();
				break;
			case Yearly:
				if(GameDataHandler.Instance.GameData.SubScriptionExpiryDate.CompareTo(PluginManager.Instance.CurrentDateTime)<0)
				{
					System.DateTime lastDatePlayed=JsonUtility.FromJson<GameData.JsonDateTime>(GameDataHandler.Instance.GameData.lastBenfitGivenDate);
					if(lastDatePlayed.Day!=PluginManager.Instance.CurrentDateTime.Day)
					{
						Yearly_Subscription_DailyBenifit();
						break;
					}
				}
				OnSubscriptionExpire();
				break;
			}
		}
	}

	/// <summary>
	/// Grants the daily part first, then the plan-wide part, whose body is empty.
	/// </summary>
	public void WeekleyBenfit()
	{
		Weekley_Subscription_DailyBenifit();
		Weekley_Subscription_Benfit();
	}

	public void Weekley_Subscription_DailyBenifit()
	{
		int dayDifference=0;
		// Equals is called on the stored string, so a null value throws here. An empty value skips
		// parsing.
		if(!GameDataHandler.Instance.GameData.lastBenfitGivenDate.Equals(string.Empty))
		{
			System.DateTime lastDatePlayed=JsonUtility.FromJson<GameData.JsonDateTime>(GameDataHandler.Instance.GameData.lastBenfitGivenDate);
			dayDifference=PluginManager.Instance.CurrentDateTime.Day-lastDatePlayed.Day;
		}
		else
		{
			dayDifference=1;
		}

		// Stores the current time as JSON, which the next Give_OfflineSubscriptionBenifit call
		// parses back to compare days.
		GameDataHandler.Instance.GameData.lastBenfitGivenDate=JsonUtility.ToJson((GameData.JsonDateTime)PluginManager.Instance.CurrentDateTime);
			PluginManager.Instance.ShowToast("Subcription Benifit Given Successfully");
		// The reminder notification is scheduled only when the notification handler exists.
		if(LocalNotificationHandler_CaltaVo.Instance)
		{
			LocalNotificationHandler_CaltaVo.Instance.ScheduleNotification(1,"Hey!! Collect your subscription rewards for the day ...");
		}
	}

	public void Weekley_Subscription_Benfit()
	{
	}

	public void MonthlyBenfit()
	{
		// Same order as WeekleyBenfit: daily grant first, then the empty plan-wide method.
		Monthly_Subscription_DailyBenifit();
		Monthly_Subscription_Benfit();
	}

	/// <summary>
	/// Same steps as the weekly daily grant: read the last grant, store the current time, show a
	/// toast and schedule a reminder.
	/// </summary>
	public void Monthly_Subscription_DailyBenifit()
	{
		int dayDifference=0;
		if(!GameDataHandler.Instance.GameData.lastBenfitGivenDate.Equals(string.Empty))
		{
			System.DateTime lastDatePlayed=JsonUtility.FromJson<GameData.JsonDateTime>(GameDataHandler.Instance.GameData.lastBenfitGivenDate);
			dayDifference=PluginManager.Instance.CurrentDateTime.Day-lastDatePlayed.Day;
		}
		else
		{
			dayDifference=1;
		}

			GameDataHandler.Instance.GameData.lastBenfitGivenDate=JsonUtility.ToJson((GameData.JsonDateTime)PluginManager.Instance.CurrentDateTime);
			PluginManager.Instance.ShowToast("Subcription Benifit Given Successfully");
		if(LocalNotificationHandler_CaltaVo.Instance)
		{
			LocalNotificationHandler_CaltaVo.Instance.ScheduleNotification(1,"Hey!! Collect your subscription rewards for the day ...");
		}
	}

	public void Monthly_Subscription_Benfit()
	{
	}

	public void YearlyBenfit()
	{
		// Same order as the weekly and monthly pairs.
		Yearly_Subscription_DailyBenifit();
		Yearly_Subscription_Benfit();
	}

	/// <summary>
	/// Identical in flow to the weekly and monthly versions; only the toast text differs.
	/// </summary>
	public void Yearly_Subscription_DailyBenifit()
	{
		int dayDifference=0;
		if(!GameDataHandler.Instance.GameData.lastBenfitGivenDate.Equals(string.Empty))
		{
			System.DateTime lastDatePlayed=JsonUtility.FromJson<GameData.JsonDateTime>(GameDataHandler.Instance.GameData.lastBenfitGivenDate);
			dayDifference=PluginManager.Instance.CurrentDateTime.Day-lastDatePlayed.Day;
		}
		else
		{
			dayDifference=1;
		}

			GameDataHandler.Instance.GameData.lastBenfitGivenDate=JsonUtility.ToJson((GameData.JsonDateTime)PluginManager.Instance.CurrentDateTime);
			PluginManager.Instance.ShowToast("Subcription Benfit Given Successfully");
		if(LocalNotificationHandler_CaltaVo.Instance)
		{
			LocalNotificationHandler_CaltaVo.Instance.ScheduleNotification(1,"Hey!! Collect your subscription rewards for the day ...");
		}
	}

	public void Yearly_Subscription_Benfit()
	{
	}


	public void MainThreadOnRewardedFinished()
	{
		// Restores normal speed only when the game was paused at zero; any other time scale is
		// left as it is.
		if (Time.timeScale == 0f)
		{
			Time.timeScale = 1f;
		}
		// RewardPlacement must be set before the ad plays. Gold adds 10 to Total_Gold, Coins adds
		// 500 to Total_Cash, and DoubleReward changes nothing.
		switch(PluginManager.Instance.RewardPlacement)
		{
		case RewardType_CaltaVo.Gold:
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold,PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+10);
			PluginManager.Instance.ShowToast("Congratulations you got 10 Gold..!");
			if(Menu_TheMission.myScript!=null)
			{
				Menu_TheMission.myScript.Get_Prefs();
			}
			break;
		case RewardType_CaltaVo.DoubleReward:
			break;
		case RewardType_CaltaVo.Coins:
			PlayerPrefs.SetInt(MyGameEnums.Total_Cash,PlayerPrefs.GetInt(MyGameEnums.Total_Cash)+500);
			PluginManager.Instance.ShowToast("Congratulations you got 500 Cash..!");
			if(Menu_TheMission.myScript!=null)
			{
				Menu_TheMission.myScript.Get_Prefs();
			}
			break;
		case RewardType_CaltaVo.ReviveHealth:
			// Unlike the menu refreshes above, the revive cases have no null check, so
			// GameManager.myScript or TimerScript.myScript must exist in the scene.
			GameManager.myScript.VideoSuccesGiveHealth();
			break;
		case RewardType_CaltaVo.ReviveTime:
			TimerScript.myScript.VideoSuccessGiveTime();
			break;
		}
	}

	public void OnFacebookShare(FacebookHandler_CaltaVo.SignIn signIn)
	{
		// Neither share result changes any state.
		switch(signIn)
		{
		case FacebookHandler_CaltaVo.SignIn.SHARE:
			break;
		case FacebookHandler_CaltaVo.SignIn.SHAREPOPUP:
			break;
		}
	}

	public void OnSignInEvent(bool isSignIn)
	{
		// The true branch is empty, so neither value changes state.
		if(isSignIn)
		{
		}
	}
}
