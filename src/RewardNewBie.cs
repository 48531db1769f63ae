using UnityEngine;

/// <summary>
/// The menu's prompts: go to the store (short of money), no bullets (too few to play), and the
/// offer of a theme's levels. One shows at a time over a dark backdrop, with a shared Yes and No.
/// </summary>
public class RewardNewBie : MonoBehaviour {

	public static RewardNewBie myScript;

	// True from a popup's opening until its closing fade ends; the menu pages ignore taps meanwhile.
	public static bool Is_InRewardPage;

	public GUITexture BlackPng, Panel_GoToStore, Panel_NoBullets, Panel_UlT1L, Panel_UlT2L, Panel_UlT3L;
	public GUITexture Btn_Yes, Btn_No;

	bool Is_Btn_Yes, Is_Btn_No;

	// The popup showing: 0 none, 1 go to store, 2 no bullets, 3, 4, 5 the levels of theme 1, 2, 3.
	int PopUpCount;
	GUITexture Panel_Shown;

	void Awake ()
	{
		myScript = this;
		Is_InRewardPage = false;
	}

	void Update ()
	{
		if (PopUpCount != 0) {

			if (Input.GetMouseButtonDown (0)) {
				ButtonEventDown (Input.mousePosition);
			}
			if (Input.GetMouseButtonUp (0)) {
				ButtonEventUp (Input.mousePosition);
			}
		}
	}

	void ButtonEventDown (Vector3 Pos)
	{
		if (Btn_Yes.GetScreenRect ().Contains (Pos)) {
			Is_Btn_Yes = true;
		}
		if (Btn_No.GetScreenRect ().Contains (Pos)) {
			Is_Btn_No = true;
		}
	}

	void ButtonEventUp (Vector3 Pos)
	{
		if (Btn_Yes.GetScreenRect ().Contains (Pos) && Is_Btn_Yes) {
			SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource> ().Play ();
			int Count = PopUpCount;
			PopUp_Out ();

			if (Count == 1 || Count == 2) {
				Menu_TheMission.myScript.GoToStore ();
			} else if (Count == 3) {
				PluginManager.Instance.PurchaseProduct ((int)IAP_Order.Unlock_Brownville, PluginManager.InAppPriceType.Normal);
			} else if (Count == 4) {
				PluginManager.Instance.PurchaseProduct ((int)IAP_Order.Unlock_Hellgate, PluginManager.InAppPriceType.Normal);
			} else if (Count == 5) {
				PluginManager.Instance.PurchaseProduct ((int)IAP_Order.Unlock_ShagRock, PluginManager.InAppPriceType.Normal);
			}
		} else if (Btn_No.GetScreenRect ().Contains (Pos) && Is_Btn_No) {
			SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource> ().Play ();
			PopUp_Out ();
		}

		Is_Btn_Yes = false;
		Is_Btn_No = false;
	}

	public void GoToStore_Popup_In ()
	{
		PopUp_In (1, Panel_GoToStore);
	}

	public void NoBullets_PopUp_On ()
	{
		PopUp_In (2, Panel_NoBullets);
	}

	public void UlT1L_Popup_In ()
	{
		PopUp_In (3, Panel_UlT1L);
	}

	public void UlT2L_Popup_In ()
	{
		PopUp_In (4, Panel_UlT2L);
	}

	public void UlT3L_Popup_In ()
	{
		PopUp_In (5, Panel_UlT3L);
	}

	void PopUp_In (int Count, GUITexture Panel)
	{
		CancelInvoke ("PopUp_Closed");
		PopUpCount = Count;
		Panel_Shown = Panel;
		Is_InRewardPage = true;
		Is_Btn_Yes = false;
		Is_Btn_No = false;

		iTween.FadeTo (BlackPng.gameObject, iTween.Hash ("alpha", 0.45f, "time", 0.3f, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Panel.gameObject, iTween.Hash ("alpha", 0.5f, "time", 0.3f, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Yes.gameObject, iTween.Hash ("alpha", 0.5f, "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_No.gameObject, iTween.Hash ("alpha", 0.5f, "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Taps stay blocked until the fade-out ends, so the release that closes the popup does not
	/// also reach a menu button under it.
	/// </summary>
	void PopUp_Out ()
	{
		PopUpCount = 0;

		iTween.FadeTo (BlackPng.gameObject, iTween.Hash ("alpha", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Panel_Shown.gameObject, iTween.Hash ("alpha", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_Yes.gameObject, iTween.Hash ("alpha", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (Btn_No.gameObject, iTween.Hash ("alpha", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));
		Invoke ("PopUp_Closed", 0.2f);
	}

	void PopUp_Closed ()
	{
		Is_InRewardPage = false;
		Panel_Shown = null;
	}
}
