/*
 * Converts gold into cash in six fixed packs. A click on a pack's button or panel checks
 * Total_Gold against that pack's gold cost. If it is covered, the gold is subtracted, the cash is
 * added in PlayerPrefs, both amounts are animated and Menu_TheMission is refreshed; if not, the
 * store popup opens instead. Buttons and panels pair by index as GUITexture children of
 * Btn_Buy_Obj and Panel_Obj, and input is ignored on the reward page.
 */
using UnityEngine;
using System.Collections.Generic;

public class Upgrade_Cash : MonoBehaviour {

	int[] CashPrice;

	public GameObject Btn_Buy_Obj,Panel_Obj;

	List<Component>Btn_Buys,Panels;

	int[] Cash_Cont;

	public bool[] Is_Btns;



	void Awake ()
	{
	
	}

	void Start ()
	{

		// Each pack gives 300 cash per gold, e.g. 50 gold buys 15000 cash and 1000 gold buys
		// 300000.
		CashPrice = new int[6] {5, 20, 50, 100, 500, 1000};
		Cash_Cont = new int[6] {1500, 6000, 15000, 30000, 150000,300000};
		// Pairing follows child order, and the loops read indices 0 to 5, so each parent needs six
		// GUITexture children and Is_Btns six entries.
		Panels = new List<Component>(Panel_Obj.GetComponentsInChildren (typeof(GUITexture)));
		Btn_Buys = new List<Component>(Btn_Buy_Obj.GetComponentsInChildren (typeof(GUITexture)));
	}


	void Update ()
	{
		if (RewardNewBie.Is_InRewardPage == false) {
			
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
		
		for (int i = 0; i < 6; i++) {
			if (Btn_Buys [i].GetComponent<GUITexture> ().GetScreenRect ().Contains (Pos) || Panels [i].GetComponent<GUITexture> ().GetScreenRect ().Contains (Pos)) {
				Is_Btns [i] = true;
			}
		}
	}

	void ButtonEventUp (Vector3 Pos)
	{
		for (int i = 0; i < 6; i++) {

			// A release counts when the press began on pack i and ends on its button with the
			// panel at alpha 0.5 or more, or on its panel with the button at alpha 0.5 or more.
			if ((Btn_Buys [i].GetComponent<GUITexture> ().GetScreenRect ().Contains (Pos) && Is_Btns [i] && Panels [i].GetComponent<GUITexture> ().color.a >= 0.5f) | (Panels [i].GetComponent<GUITexture> ().GetScreenRect ().Contains (Pos) && Is_Btns [i] && Btn_Buys [i].GetComponent<GUITexture> ().color.a >= 0.5f)) {
				Check_CashToBuy (i);
			}
			Is_Btns [i] = false;
		}
	}




	/// <summary>
	/// E.g. with 60 gold, pack 2 (cost 50) passes; with 40 gold the store popup opens instead.
	/// </summary>
	void Check_CashToBuy (int i)
	{
		if (PlayerPrefs.GetInt (MyGameEnums.Total_Gold) >= CashPrice [i]) {
			print ("Have Sufficent Mony");
			Check_CashToDone (i);
		} else {
			RewardNewBie.myScript.GoToStore_Popup_In ();
		}
	}

	/// <summary>
	/// Only the pass where k equals i moves balances, and both branches do the same work; with i =
	/// 2 and 60 gold, gold drops to 10 and cash rises by 15000, and Get_Prefs runs on every pass.
	/// </summary>
	void Check_CashToDone (int i)
	{
		for (int k = 0; k < 6; k++) {
			if (k < 3) {
				if (k == i) {
					// The animations start from the cost and amount before PlayerPrefs is updated.
					Text_Up.myScript.TextUp (Menu_TheMission.myScript.Text_Gold, CashPrice [i]);
					Text_Up2.myScript.TextUp (Menu_TheMission.myScript.Text_Money, Cash_Cont [i], "+");
					PlayerPrefs.SetInt (MyGameEnums.Total_Gold, (PlayerPrefs.GetInt (MyGameEnums.Total_Gold) - CashPrice [k]));
					PlayerPrefs.SetInt (MyGameEnums.Total_Cash, (PlayerPrefs.GetInt (MyGameEnums.Total_Cash) + Cash_Cont [k]));
				}
				Menu_TheMission.myScript.Get_Prefs ();
			} else {
				if (k == i) {
					Text_Up.myScript.TextUp (Menu_TheMission.myScript.Text_Gold, CashPrice [i]);
					Text_Up2.myScript.TextUp (Menu_TheMission.myScript.Text_Money, Cash_Cont [i], "+");
					PlayerPrefs.SetInt (MyGameEnums.Total_Gold, (PlayerPrefs.GetInt (MyGameEnums.Total_Gold) - CashPrice [k]));
					PlayerPrefs.SetInt (MyGameEnums.Total_Cash, (PlayerPrefs.GetInt (MyGameEnums.Total_Cash) + Cash_Cont [k]));
				}
				Menu_TheMission.myScript.Get_Prefs ();
			}
		}
	}
}
