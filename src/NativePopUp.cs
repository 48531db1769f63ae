using UnityEngine;

/// <summary>
/// Opens the device dialogs of MNUseExample with this game's captions, and acts on their Yes:
/// a purchase request for the unlock offers, the store page for the rate prompt.
/// </summary>
public class NativePopUp : MonoBehaviour {

	public static NativePopUp myScript;

	void Awake ()
	{
		myScript = this;
	}

	public void Show_Share ()
	{
		MNUseExample.myScript.ShowSharePopUp ("Share", "Enjoying the missions? Share the game with your friends.");
	}

	public void UnLockAllLevels ()
	{
		MNUseExample.myScript.ShowUnLockLevelsPopUp ("Unlock All Levels", "Open every level of all three themes now?");
	}

	public void UnLockAllChar ()
	{
		MNUseExample.myScript.ShowUnLockCharPopUp ("Unlock All Guns", "Get every sniper rifle now?");
	}

	public void Yes_UnLockAllLevels ()
	{
		PluginManager.Instance.PurchaseProduct ((int)IAP_Order.UnlockAllLevels, PluginManager.InAppPriceType.Normal);
	}

	public void Yes_UnLockAllChar ()
	{
		PluginManager.Instance.PurchaseProduct ((int)IAP_Order.UnlockAllWeapons, PluginManager.InAppPriceType.Normal);
	}

	/// <summary>
	/// Saving RatingPopUP as "true" keeps the menu from asking again.
	/// </summary>
	public void Yes_Show_Rate1 ()
	{
		Application.OpenURL ("market://details?id=com.example.game");
		PlayerPrefs.SetString (MyGameEnums.RatingPopUP, "true");
	}
}
