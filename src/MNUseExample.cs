/*
 * Opens native dialogs and routes the user's answer: each Show method builds a dialog and
 * subscribes a private Close handler to its OnComplete, and that handler calls the matching Yes
 * method on a YES result. Those Yes methods forward to NativePopUp.myScript or PluginManager, so
 * those instances must exist before a user confirms. Awake publishes this instance in myScript so
 * other scripts can open the dialogs.
 */
using UnityEngine;

public class MNUseExample : MNFeaturePreview {
	/// <summary>
	/// Null until Awake runs; a later instance's Awake replaces the reference.
	/// </summary>
	public static MNUseExample myScript;
	private void Awake() 
	{
		myScript = this;
	}
	
	private void OnGUI() 
	{
		UpdateToStartPos();
	}
	

	
	
	private void OnPreloaderTimeOut() {
		MNP.HidePreloader();
	}

	/// <summary>
	/// Logs the chosen rate option, then shows a native message such as "RATED button pressed".
	/// </summary>
	private void OnRatePopUpClose(MNDialogResult result) {
		//parsing result
		switch(result) {
		case MNDialogResult.RATED:
			Debug.Log ("Rate Option pickied");
			break;
		case MNDialogResult.REMIND:
			Debug.Log ("Remind Option pickied");
			break;
		case MNDialogResult.DECLINED:
			Debug.Log ("Declined Option pickied");
			break;
		}
		
		new MobileNativeMessage("Result", result.ToString() + " button pressed");
	}
	

	/// <summary>
	/// Only YES and NO are logged; any other result still gets the message.
	/// </summary>
	private void OnDialogClose(MNDialogResult result) {
		//parsing result
		switch(result) {
		case MNDialogResult.YES:
			Debug.Log ("Yes button pressed");
			break;
		case MNDialogResult.NO:
			Debug.Log ("No button pressed");
			break;
		}
		
		new MobileNativeMessage("Result", result.ToString() + " button pressed");
	}

	private void OnMessageClose() {
		
		new MobileNativeMessage("Result", "Message Closed");
	}
	

	
	
	/// <summary>
	/// Results other than YES and NO fall through with no action.
	/// </summary>
	private void UnLockAllLevels_Close(MNDialogResult result) {

		switch(result) {
		case MNDialogResult.YES:
			UnLockLevels_Yes();
			break;
		case MNDialogResult.NO:
			Debug.Log ("No button pressed");
			break;
		}
	}

	private void UnLockAllChar_Close(MNDialogResult result) {
		
		switch(result) {
		case MNDialogResult.YES:
			UnLockChar_Yes();
			break;
		case MNDialogResult.NO:
			break;
		}
	}

	private void Rate1_Close(MNDialogResult result) {
		
		switch(result) {
		case MNDialogResult.YES:
			Rate1_Yes();
			break;
		case MNDialogResult.NO:
			Debug.Log ("No button pressed");
			break;
		}
	}

	private void Rate2_Close(MNDialogResult result) {
		
		switch(result) {
		case MNDialogResult.YES:
			Rate2_Yes();
			break;
		case MNDialogResult.NO:
			Debug.Log ("No button pressed");
			break;
		}
	}

	private void Rate3_Close(MNDialogResult result) {
		
		switch(result) {
		case MNDialogResult.YES:
			Rate3_Yes();
			break;
		case MNDialogResult.NO:
			Debug.Log ("No button pressed");
			break;
		}
	}

	private void Share_Close(MNDialogResult result) {
		
		switch(result) {
		case MNDialogResult.YES:
			OnShare_Yes();
			break;
		case MNDialogResult.NO:
			break;
		}
	}

	public void ShowUnLockLevelsPopUp(string Caption, string Content){

		// No reference to the dialog is kept here; the answer arrives only through the OnComplete
		// subscription.
		MobileNativeDialog dialog = new MobileNativeDialog(Caption, Content);
		dialog.OnComplete += UnLockAllLevels_Close;
	}

	public void ShowUnLockCharPopUp(string Caption, string Content){
		
		MobileNativeDialog dialog = new MobileNativeDialog(Caption, Content);
		dialog.OnComplete += UnLockAllChar_Close;
	}

	public void ShowRatePopUp1(string Caption, string Content){

		// Uses NativeRate1 rather than MobileNativeDialog, with the same OnComplete routing.
		NativeRate1 dialog = new NativeRate1(Caption, Content);
		dialog.OnComplete += Rate1_Close;
	}

	public void ShowRatePopUp2(string Caption, string Content){
		
		MobileNativeDialog dialog = new MobileNativeDialog(Caption, Content);
		dialog.OnComplete += Rate2_Close;
	}

	public void ShowRatePopUp3(string Caption, string Content){
		
		MobileNativeDialog dialog = new MobileNativeDialog(Caption, Content);
		dialog.OnComplete += Rate3_Close;
	}

	public void ShowSharePopUp(string Caption, string Content){
		
		// Only this dialog passes its own button labels; the others pass just caption and content.
		MobileNativeDialog dialog = new MobileNativeDialog(Caption, Content, "Share", "Cancel");
		dialog.OnComplete += Share_Close;
	}
	
	public void UnLockLevels_Yes()
	{
		// NativePopUp.myScript must already be set, or this call throws.
		NativePopUp.myScript.Yes_UnLockAllLevels ();
	}
	public void UnLockChar_Yes()
	{
		NativePopUp.myScript.Yes_UnLockAllChar ();
	}
	public void Rate1_Yes()
	{
		NativePopUp.myScript.Yes_Show_Rate1 ();
	}
	public void Rate2_Yes()
	{

	}
	public void Rate3_Yes()
	{

	}
	public void OnShare_Yes()
	{
		// Starts a Facebook login in the SHARE sign-in mode.
		PluginManager.Instance.FacebookLogin(FacebookHandler_CaltaVo.SignIn.SHARE);
	}
}
