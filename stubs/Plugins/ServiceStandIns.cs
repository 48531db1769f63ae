// Stands in for the publisher's service types (store products, rewards, analytics, sign-in, saved game data, purchase handler, notifications, game server).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>The store's products; the value is the product index PurchaseProduct takes.</summary>
public enum IAP_Order
{
	IAP50, IAP130, IAP300, IAP650, IAP1700, IAP3500, NOADS, UnlockAllWeapons, UnlockAllLevels,
	Unlock_Brownville, Unlock_Hellgate, Unlock_ShagRock, UnlockSniper2, UnlockSniper6, UnlockAll
}

public enum InAppProductNames
{
	/// <summary>Past the store's products.</summary>
	InAppShareToUnlock = 15
}

public enum RewardType_CaltaVo { Gold, DoubleReward, Coins, ReviveHealth, ReviveTime }

public static class AnalyticsHandler_CaltaVo
{
	public enum Page { Game_Page, Menu_Page }
}

public static class FacebookHandler_CaltaVo
{
	public enum SignIn { NONE, SHARE, SHAREPOPUP }
}

/// <summary>The saved game data: no subscription, ads not bought.</summary>
public class GameDataHandler
{
	static GameDataHandler instance;

	public static GameDataHandler Instance
	{
		get
		{
			if (instance == null)
				instance = new GameDataHandler();
			return instance;
		}
	}

	public GameData GameData = new GameData();
}

[Serializable]
public class GameData
{
	public bool NoadsPurchased;
	public int SubscriptionType;
	public DateTime SubScriptionExpiryDate;
	public string lastBenfitGivenDate = "";
	public bool IsSubscription50Purchased;

	/// <summary>A DateTime that JsonUtility can write and read.</summary>
	[Serializable]
	public struct JsonDateTime
	{
		public long value;

		public static implicit operator DateTime(JsonDateTime json)
		{
			return DateTime.FromBinary(json.value);
		}

		public static implicit operator JsonDateTime(DateTime dateTime)
		{
			JsonDateTime json;
			json.value = dateTime.ToBinary();
			return json;
		}
	}
}

/// <summary>The store's purchase handler; nothing creates one, so Instance stays null.</summary>
public class InappPurchaseHandler : MonoBehaviour
{
	public static InappPurchaseHandler Instance;

	public class Product
	{
		public bool hasReceipt;
	}

	public string[] InAppProducts = Enum.GetNames(typeof(IAP_Order));
	public Dictionary<string, Product> products = NoReceipts();

	static Dictionary<string, Product> NoReceipts()
	{
		Dictionary<string, Product> all = new Dictionary<string, Product>();
		foreach (string id in Enum.GetNames(typeof(IAP_Order)))
			all[id] = new Product();
		return all;
	}

	void Awake()
	{
		Instance = this;
	}
}

public class LocalNotificationHandler_CaltaVo : MonoBehaviour
{
	public static LocalNotificationHandler_CaltaVo Instance;

	void Awake()
	{
		Instance = this;
	}

	public void ScheduleNotification(int id, string message)
	{
		Debug.Log("[Notification] " + id + ": " + message);
	}
}

/// <summary>The game server's data: no discount on offer.</summary>
public class ServerDataHandler
{
	static ServerDataHandler instance;

	public static ServerDataHandler Instance
	{
		get
		{
			if (instance == null)
				instance = new ServerDataHandler();
			return instance;
		}
	}

	public ServerCommonData CommonData = new ServerCommonData();

	public class ServerCommonData
	{
		public DiscountData Discount = new DiscountData();
	}

	public class DiscountData
	{
		public bool isAvailable;
	}
}
