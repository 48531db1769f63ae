/*
 * Runs one armour shop slot. It seeds saved armour data in PlayerPrefs and turns mouse clicks on a
 * buy/equip button and a repair button into purchases, equips and repairs. It also sets those
 * buttons' textures, alpha and price text to match the armour picked by Armour_Count. Ownership is
 * stored in PlayerPrefs as the strings "true" and "false" and cached in Count_Ul_Armour, so
 * Get_ArmourCount must run after any change before Check_ArmourPrice reads the cache. Cash is
 * shared through PlayerPrefs with Menu_TheMission, whose Get_Prefs is called after each spend.
 */
using UnityEngine;
using System;

public class Upgrade_Armour : MonoBehaviour
{

	/// <summary>
	/// Set in Awake so other scripts can reach the most recently woken instance.
	/// </summary>
	public static Upgrade_Armour myScript;
	/// <summary>
	/// Index 0 to 5 of the armour on show; price arrays, PlayerPrefs key arrays and the cache are
	/// all read at this index, and this class never assigns it.
	/// </summary>
	public int Armour_Count;
	public int[] Price_Armour;
	public int[] Price_ArmourFix;

	public GUITexture Btn_Fix_Armour;
	public GUITexture Btn_Buy_Armour;
	public Texture Tex_Buy_Armour, Tex_Equip_Armour, Tex_Equiped_Armour;

	/// <summary>
	/// Each flag is set when a press starts on its button and cleared on every release, so a click
	/// counts only if pressed and released over the same button.
	/// </summary>
	bool Is_Btn_Buy_Armour, Is_Btn_Equip_Armour, Is_Btn_Equiped_Armour, Is_Btn_Fix_Armour;

	public GUIText Text_ArmourPrice;

	/// <summary>
	/// Cached copy of the six ownership strings, filled by Get_ArmourCount.
	/// </summary>
	string[] Count_Ul_Armour = new string[6];



	void Awake  ()
	{
		myScript = this;

		// Armour 0 starts owned, armours 1 to 5 start unowned, every strength starts at 100 and
		// armour 0 is selected; the HasKey checks keep saved progress from being overwritten on
		// later loads.
		if (!PlayerPrefs.HasKey (MyGameEnums.Ul_Armour_Count [0])) {
			PlayerPrefs.SetString (MyGameEnums.Ul_Armour_Count [0], "true");
		}

		if (!PlayerPrefs.HasKey (MyGameEnums.Armour_Strength [0])) {
			PlayerPrefs.SetFloat (MyGameEnums.Armour_Strength [0], 100);
		}

		if(!PlayerPrefs.HasKey(MyGameEnums.Selected_Armour))
		{
			PlayerPrefs.SetInt (MyGameEnums.Selected_Armour, 0);
		}

		for (int i = 1; i<6; i++) {

			if (!PlayerPrefs.HasKey (MyGameEnums.Ul_Armour_Count [i])) {
				PlayerPrefs.SetString (MyGameEnums.Ul_Armour_Count [i], "false");
			}

			if (!PlayerPrefs.HasKey (MyGameEnums.Armour_Strength [i])) {
				PlayerPrefs.SetFloat (MyGameEnums.Armour_Strength [i], 100);
			}
		}

		// Purchase and repair prices per armour index; repair is half the purchase price at every
		// index but 4, e.g. armour 2 costs 2500 to buy and 1250 to repair.
		Price_Armour = new int[6] {
			500,
			1500,
			2500,
			5000,
			7500,
			10000
		};
		Price_ArmourFix = new int[6] {
			250,
			750,
			1250,
			2500,
			3250,
			5000
		};

		// Fills the cache so Check_ArmourPrice has data as soon as Awake ends.
		Get_ArmourCount ();
	}



	void Update ()
	{


		if (Input.GetMouseButtonDown (0)) {
			ButtonEventDown (Input.mousePosition);
		}


		if (Input.GetMouseButtonUp (0)) {
			ButtonEventUp (Input.mousePosition);
		}

    }

	void ButtonEventDown (Vector3 Pos)
	{
		if (Btn_Buy_Armour.GetScreenRect ().Contains (Pos)) {
			Is_Btn_Buy_Armour = true;
		}
		if (Btn_Fix_Armour.GetScreenRect ().Contains (Pos)) {
			Is_Btn_Fix_Armour = true;
		}
	}

	void ButtonEventUp (Vector3 Pos)
	{

		if (Btn_Buy_Armour.GetScreenRect ().Contains (Pos) && Is_Btn_Buy_Armour) {
			// The texture doubles as state: Tex_Buy_Armour means unowned, Tex_Equip_Armour means
			// owned but not selected, and a click while Tex_Equiped_Armour shows does nothing.
			if(Btn_Buy_Armour.texture == Tex_Buy_Armour)
			{
					Check_ArmourTo_Buy ();
			}else if(Btn_Buy_Armour.texture == Tex_Equip_Armour)
			{
				// The selection is saved first so the comparison in Check_ArmourTo_Equip matches
				// and the button switches to Tex_Equiped_Armour.
				PlayerPrefs.SetInt (MyGameEnums.Selected_Armour, Armour_Count);
					Check_ArmourTo_Equip ();
					print ("This is Equip");
			}

		}
		Is_Btn_Buy_Armour = false;

		if (Btn_Fix_Armour.GetScreenRect ().Contains (Pos) && Is_Btn_Fix_Armour) {
			// Alpha doubles as the enabled state: Check_ArmourTo_Fix sets 0.5 only when strength
			// is below 1, and 0.2 otherwise.
			if (Btn_Fix_Armour.GetComponent<GUITexture> ().color.a >= 0.5f) {
				Check_ArmourToBuy_Fix ();
			}
		}
		Is_Btn_Fix_Armour = false;
	}

	void MobileBackEvent()
	{
	}



	void Get_ArmourCount ()
	{

		for (int i = 0; i < 6; i++) {
			Count_Ul_Armour [i] = PlayerPrefs.GetString (MyGameEnums.Ul_Armour_Count [i]);
				}
	}

	/// <summary>
	/// The loop body acts only when i equals Armour_Count; e.g. armour 2 with 3000 cash pays 1250,
	/// leaves 1750 and resets strength to 100, while cash under 1250 opens the store popup.
	/// </summary>
	void Check_ArmourToBuy_Fix ()
	{

		for (int i = 0; i <= 5; i++) {

			if (i == Armour_Count) {

				if (Price_ArmourFix [Armour_Count] <= PlayerPrefs.GetInt (MyGameEnums.Total_Cash)) {
					print ("Having Sufficient Money");
					PlayerPrefs.SetInt (MyGameEnums.Total_Cash, (PlayerPrefs.GetInt (MyGameEnums.Total_Cash) - Price_ArmourFix [Armour_Count]));
					PlayerPrefs.SetFloat (MyGameEnums.Armour_Strength [Armour_Count], 100);
					print ("Total Money At Present : " + PlayerPrefs.GetInt (MyGameEnums.Total_Cash));
					// Animates the spent amount on the menu's money text, then reloads the menu's
					// values from PlayerPrefs.
					Text_Up.myScript.TextUp (Menu_TheMission.myScript.Text_Money, Price_ArmourFix [Armour_Count]);
					Menu_TheMission.myScript.Get_Prefs ();
          // Dims the repair button so it stays unclickable until Check_ArmourTo_Fix finds the
          // armour broken again.
          Btn_Fix_Armour.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.2f);
					Get_ArmourCount ();
				
				} else {
					print ("Less Money");
					RewardNewBie.myScript.GoToStore_Popup_In ();
				}

			}

		}

	}

	/// <summary>
	/// E.g. armour 2 with 3000 cash costs 2500, leaves 500, marks its key "true" and turns the
	/// button to Equip; Get_ArmourCount then refreshes the cache.
	/// </summary>
	void Check_ArmourTo_Buy ()
	{

		for (int i = 0; i <= 5; i++) {
			if (i == Armour_Count) {
				if (Price_Armour [Armour_Count] <= PlayerPrefs.GetInt (MyGameEnums.Total_Cash)) {
					print ("Having Sufficient Money");

					PlayerPrefs.SetInt (MyGameEnums.Total_Cash, (PlayerPrefs.GetInt (MyGameEnums.Total_Cash) - Price_Armour [Armour_Count]));
					PlayerPrefs.SetString (MyGameEnums.Ul_Armour_Count [Armour_Count], "true");
					print ("Total Money At Present : " + PlayerPrefs.GetInt (MyGameEnums.Total_Cash));

					Text_Up.myScript.TextUp (Menu_TheMission.myScript.Text_Money, Price_Armour [Armour_Count]);
					Menu_TheMission.myScript.Get_Prefs ();
					Btn_Buy_Armour.GetComponent<GUITexture> ().texture = Tex_Equip_Armour;
					Get_ArmourCount ();
				
				} else {
					print ("Less Money");
					RewardNewBie.myScript.GoToStore_Popup_In ();
				}
			}
		}
	}

	void Check_ArmourTo_Fix ()
	{

		for (int i = 0; i <= 5; i++) {
			if (i == Armour_Count) {
				// Strength below 1 counts as broken; the price text shows the repair price in both
				// cases.
				if (PlayerPrefs.GetFloat (MyGameEnums.Armour_Strength [Armour_Count]) < 1) {
					Btn_Fix_Armour.GetComponent<GUITexture> ().color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
					Text_ArmourPrice.text = Price_ArmourFix [Armour_Count].ToString ();
				} else {
					Btn_Fix_Armour.GetComponent<GUITexture> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
					Text_ArmourPrice.text = Price_ArmourFix [Armour_Count].ToString ();
				}

			}
		}
	}

	/// <summary>
	/// Shows the equipped texture when the armour on show is the saved selection, otherwise the
	/// equip texture.
	/// </summary>
	void Check_ArmourTo_Equip ()
	{
			if (Armour_Count == PlayerPrefs.GetInt (MyGameEnums.Selected_Armour)) {
				Btn_Buy_Armour.texture = Tex_Equiped_Armour;
				print ("This is for Tex_Equiped_Armour");
			} else {
				Btn_Buy_Armour.GetComponent<GUITexture> ().texture = Tex_Equip_Armour;
			}
	}

	/// <summary>
	/// Refreshes both buttons and the price text for Armour_Count: owned armour gets the repair and
	/// equip checks, and unowned armour gets a dimmed repair button and the buy texture.
	/// </summary>
	public void Check_ArmourPrice ()
	{

		if (Armour_Count == 0) {
			if (Count_Ul_Armour [Armour_Count] == "true") {
				Check_ArmourTo_Fix ();
				Check_ArmourTo_Equip ();
			} else {
				Btn_Fix_Armour.GetComponent<GUITexture> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
				Btn_Buy_Armour.GetComponent<GUITexture> ().texture = Tex_Buy_Armour;
			}
		}

		else if (Armour_Count == 1) {
			if (Count_Ul_Armour [Armour_Count] == "true") {
				Check_ArmourTo_Fix ();
				Check_ArmourTo_Equip ();
			} else {
				Btn_Fix_Armour.GetComponent<GUITexture> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
				Btn_Buy_Armour.GetComponent<GUITexture> ().texture = Tex_Buy_Armour;
			}
		}

		else if (Armour_Count == 2) {
			if (Count_Ul_Armour [Armour_Count] == "true") {
				Check_ArmourTo_Fix ();
				Check_ArmourTo_Equip ();
			} else {
				Btn_Fix_Armour.GetComponent<GUITexture> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
				Btn_Buy_Armour.GetComponent<GUITexture> ().texture = Tex_Buy_Armour;
			}
		}

		else if (Armour_Count == 3) {
			if (Count_Ul_Armour [Armour_Count] == "true") {
				Check_ArmourTo_Fix ();
				Check_ArmourTo_Equip ();
			} else {
				Btn_Fix_Armour.GetComponent<GUITexture> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
				Btn_Buy_Armour.GetComponent<GUITexture> ().texture = Tex_Buy_Armour;
			}
		}

		else if (Armour_Count == 4) {
			if (Count_Ul_Armour [Armour_Count] == "true") {
				Check_ArmourTo_Fix ();
				Check_ArmourTo_Equip ();
			} else {
				Btn_Fix_Armour.GetComponent<GUITexture> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
				Btn_Buy_Armour.GetComponent<GUITexture> ().texture = Tex_Buy_Armour;
			}
		}

		else if (Armour_Count == 5) {
			if (Count_Ul_Armour [Armour_Count] == "true") {
				Check_ArmourTo_Fix ();
				Check_ArmourTo_Equip ();
			} else {
				Btn_Fix_Armour.GetComponent<GUITexture> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
				Btn_Buy_Armour.GetComponent<GUITexture> ().texture = Tex_Buy_Armour;
			}
		}

		// Unowned armour shows its purchase price; owned armour keeps the repair price that
		// Check_ArmourTo_Fix set.
		if (Count_Ul_Armour [Armour_Count] != "true")
			Text_ArmourPrice.text = Price_Armour [Armour_Count].ToString ();

	}

}
