/*
 * Drives the Menu scene's discount popup and the device dialogs, then checks the saved unlocks and
 * the console log. The constructor starts the menu and only then points Console output at the log,
 * so each test sees just the lines its own taps print. Dispose restores the console, clears the
 * billing and discount switches, and answers No until no dialog is left. Unlocked joins the three
 * themes' unlock counts and the total with commas, then appends the first character of each gun's
 * stored string, so one string compares every unlock at once.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 23 (the discount popup) and 25 (the native dialogs), in the Menu scene.</summary>
public class DialogTests : IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	public DialogTests()
	{
		Play.Start("Menu");
		Play.Wait(1);
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		PluginManager.Instance.BillingPaidForTests = false;
		ServerDataHandler.Instance.CommonData.Discount.isAvailable = false;
		// Answer returns false once no dialog is open, so this empty loop keeps answering No until
		// every stacked dialog is gone.
		while (NativeDialog.Answer(MNDialogResult.NO)) { }
	}

	static string Unlocked => string.Join(",", new[] { MyGameEnums.Ul_Level1_Count, MyGameEnums.Ul_Level2_Count,
		MyGameEnums.Ul_Level3_Count, MyGameEnums.Total_UlLevels }.Select(k => PlayerPrefs.GetInt(k)))
		+ string.Concat(MyGameEnums.Ul_Sniper_Count.Select(k => PlayerPrefs.GetString(k)[0]));

	/// <summary>
	/// Width of the popup's numbered animation part: 0 before it starts to grow, 1 once it is full
	/// size.
	/// </summary>
	static float Scale(int part) => Host.Find("anims[" + part + "]").transform.localScale.x;

	[Fact]
	public void DiscountPopupOpensAnimatedAndBuysAtTheDiscountPrice()
	{
		ServerDataHandler.Instance.CommonData.Discount.isAvailable = true;
		Menu_TheMission.myScript.CallUnlockAllLevelsPopUp();
		GameObject popup = Host.Find("DiscountPopUp");
		Assert.True(popup.activeSelf);
		Assert.Contains("no price for product 14", log.ToString());
		Assert.Equal(new[] { 0f, 0f, 0f, 0f }, Enumerable.Range(0, 4).Select(Scale));
		// After 0.15 s part 0 has grown further than part 1 and part 2 has not begun, so the parts
		// grow one after another.
		Play.Wait(0.15f);
		Assert.True(Scale(0) > Scale(1) && Scale(1) > 0f && Scale(2) == 0f);
		Play.Wait(0.7f);
		Assert.Equal(new[] { 1f, 1f, 1f, 1f }, Enumerable.Range(0, 4).Select(Scale));

		// With this switch on, billing reports the purchase as paid, and the paid purchase is what
		// grants the unlocks checked next.
		PluginManager.Instance.BillingPaidForTests = true;
		Program.Call("DiscountPopUp", "OnPriceClick", null);
		Assert.Contains("product 14 (DisCount): paid", log.ToString());
		// Each theme now counts 20 open levels, the total is 3, and all ten gun strings start with
		// t.
		Assert.Equal("20,20,20,3tttttttttt", Unlocked);
		Assert.False(popup.activeSelf);
	}

	[Theory]
	[InlineData("OnPriceClick", "product 14 (DisCount): no store, not paid")]
	[InlineData("OnCloseClick", null)]
	public void DiscountPopupClosesAndGrantsNothingUnpaid(string button, string request)
	{
		GameObject popup = Host.Find("DiscountPopUp");
		popup.SetActive(true);
		string before = Unlocked;
		Program.Call("DiscountPopUp", button, null);
		Assert.False(popup.activeSelf);
		Assert.Equal(before, Unlocked);
		// A billing line appears only for the price button; the close button never reaches the
		// store.
		Assert.Equal(request != null, log.ToString().Contains("[Billing]"));
		if (request != null)
			Assert.Contains(request, log.ToString());
	}

	[Fact]
	public void UnlockLevelsDialogYesBuysAllLevels()
	{
		PluginManager.Instance.BillingPaidForTests = true;
		NativePopUp.myScript.UnLockAllLevels();
		Assert.True(NativeDialog.Answer(MNDialogResult.YES));
		Assert.Equal("20,20,20,3tfffffffff", Unlocked);
	}

	static void Open(string dialog)
	{
		switch (dialog)
		{
		case "levels": NativePopUp.myScript.UnLockAllLevels(); break;
		case "guns": NativePopUp.myScript.UnLockAllChar(); break;
		case "rate": MNUseExample.myScript.ShowRatePopUp1("Rate", "Rate the game?"); break;
		case "rate2": MNUseExample.myScript.ShowRatePopUp2("Rate", "Rate the game?"); break;
		case "rate3": MNUseExample.myScript.ShowRatePopUp3("Rate", "Rate the game?"); break;
		case "share": NativePopUp.myScript.Show_Share(); break;
		}
	}

	[Theory]
	[InlineData("guns", MNDialogResult.YES, "1,1,1,0tttttttttt", "product 7 (Normal): paid")]
	[InlineData("rate", MNDialogResult.YES, "1,1,1,0tfffffffff", "OpenURL market://")]
	[InlineData("share", MNDialogResult.YES, "1,1,1,0tfffffffff", "[SignIn] SHARE")]
	[InlineData("rate2", MNDialogResult.YES, "1,1,1,0tfffffffff", null)]
	[InlineData("rate3", MNDialogResult.YES, "1,1,1,0tfffffffff", null)]
	[InlineData("levels", MNDialogResult.NO, "1,1,1,0tfffffffff", null)]
	[InlineData("guns", MNDialogResult.NO, "1,1,1,0tfffffffff", null)]
	[InlineData("rate", MNDialogResult.NO, "1,1,1,0tfffffffff", null)]
	[InlineData("share", MNDialogResult.NO, "1,1,1,0tfffffffff", null)]
	[InlineData("levels", MNDialogResult.DECLINED, "1,1,1,0tfffffffff", null)]
	[InlineData("rate", MNDialogResult.RATED, "1,1,1,0tfffffffff", null)]
	public void DialogYesActsAndOtherAnswersDoNothing(string dialog, MNDialogResult answer, string unlocked, string action)
	{
		PluginManager.Instance.BillingPaidForTests = true;
		Open(dialog);
		Assert.True(NativeDialog.Answer(answer));
		Assert.Null(NativeDialog.Open);
		Assert.Equal(unlocked, Unlocked);
		// Only Yes on the first rate dialog stores true; every other row expects the stored string
		// false.
		Assert.Equal(dialog == "rate" && answer == MNDialogResult.YES ? "true" : "false", PlayerPrefs.GetString(MyGameEnums.RatingPopUP));
		string[] actions = { "[Billing]", "OpenURL", "[SignIn]" };
		// None of the three action markers may appear unless the row names an action, so a No, or
		// a Yes that acts on nothing, leaves no trace in the log.
		Assert.Equal(action != null, actions.Any(log.ToString().Contains));
		if (action != null)
			Assert.Contains(action, log.ToString());
	}
}
