// Stands in for the publisher's plugin manager (ads, billing, sign-in, analytics, achievements, leaderboards, prompts, toasts): no service is reached, calls are logged.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Billing answers unpaid, there is no store (no prices), rewarded videos play to their end at
/// once, and everything else writes one log line.
/// </summary>
public class PluginManager
{
	public enum InAppPriceType { Normal, DisCount }

	static PluginManager instance;

	public static PluginManager Instance
	{
		get
		{
			if (instance == null)
				instance = new PluginManager();
			return instance;
		}
	}

	/// <summary>The reward of the rewarded video that played last.</summary>
	public RewardType_CaltaVo RewardPlacement;

	/// <summary>False unless a test sets it; then a purchase is paid and granted.</summary>
	public bool BillingPaidForTests { get; set; }

	/// <summary>False (offline) unless a test sets it.</summary>
	public bool isInternetAvailable { get; set; }

	public DateTime CurrentDateTime { get { return DateTime.Now; } }

	public void PurchaseProduct(int index, InAppPriceType priceType)
	{
		if (!BillingPaidForTests)
		{
			Debug.Log("[Billing] product " + index + " (" + priceType + "): no store, not paid");
			return;
		}
		Debug.Log("[Billing] product " + index + " (" + priceType + "): paid");
		if (BridgeManager_Caltavo.Instance == null)
		{
			Debug.Log("[Billing] no BridgeManager_Caltavo in the scene: nothing granted");
			return;
		}
		BridgeManager_Caltavo.Instance.RestorePurchases(index);
	}

	public void SetProductText(int index, Text label, InAppPriceType priceType)
	{
		Debug.Log("[Store] no price for product " + index);
	}

	public void SetProductGUIText(int index, GUIText label, InAppPriceType priceType)
	{
		Debug.Log("[Store] no price for product " + index);
	}

	public void ShowRewardedVideoAd(int placement, RewardType_CaltaVo reward)
	{
		Debug.Log("[Ads] rewarded video (" + reward + ") played to its end");
		RewardPlacement = reward;
		if (BridgeManager_Caltavo.Instance == null)
		{
			Debug.Log("[Ads] no BridgeManager_Caltavo in the scene: reward not given");
			return;
		}
		BridgeManager_Caltavo.Instance.MainThreadOnRewardedFinished();
	}

	public void RequestInterstitial(int placement)
	{
		Debug.Log("[Ads] interstitial requested");
	}

	public void ShowLevelCompletedInterstitialAd()
	{
		Debug.Log("[Ads] level completed interstitial");
	}

	public void ShowLevelFailedInterstitialAd()
	{
		Debug.Log("[Ads] level failed interstitial");
	}

	public void MoreGames()
	{
		Debug.Log("[Ads] more games");
	}

	public void SetReachedPage(AnalyticsHandler_CaltaVo.Page page)
	{
		Debug.Log("[Analytics] reached " + page);
	}

	public void UnlockAchievment(string id)
	{
		Debug.Log("[Achievements] unlocked " + id);
	}

	public void ShowAcheivments()
	{
		Debug.Log("[Achievements] shown");
	}

	public void PushScoreToLeaderboard(string id, int score)
	{
		Debug.Log("[Leaderboard] " + id + ": " + score);
	}

	public void ShowLeaderboard()
	{
		Debug.Log("[Leaderboard] shown");
	}

	public void FacebookLogin(FacebookHandler_CaltaVo.SignIn signIn)
	{
		Debug.Log("[SignIn] " + signIn + ": not signed in");
	}

	public void ShowRatePopUp(int level)
	{
		Debug.Log("[Rate] rate prompt (level " + level + ")");
	}

	public void ShowSharePopUp(int level)
	{
		Debug.Log("[Share] share prompt (level " + level + ")");
	}

	public void ShowToast(string message)
	{
		Debug.Log("[Toast] " + message);
	}
}
