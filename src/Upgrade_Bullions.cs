/*
 * Drives a shop page of six real-money packs. Each pack has a button and a panel, found as
 * GUITexture children of Btn_Buy_Obj and Panel_Obj. A click on either maps that pack's ItemString
 * entry to a product index passed to PluginManager.PurchaseProduct. AssignInappValues hands the
 * price labels to PluginManager, and input is ignored while RewardNewBie.Is_InRewardPage is true.
 */
using UnityEngine;
using System.Collections.Generic;

public class Upgrade_Bullions : MonoBehaviour {

	public GameObject Btn_Buy_Obj,Panel_Obj;

	List<Component>Btn_Buys,Panels;

	public bool[] Is_Btns;

	public string[] ItemString;

	public GUIText[] BuyPrices;


	/// <summary>
	/// Set in Awake so other scripts can reach this page.
	/// </summary>
	public static Upgrade_Bullions Instance;


	void Awake()
	{
		Instance = this;
	}

	void Start ()
	{
		// Button i pairs with panel i by child order; the loops read indices 0 to 5, so each
		// parent needs six GUITexture children and Is_Btns six entries.
		Panels = new List<Component>(Panel_Obj.GetComponentsInChildren (typeof(GUITexture)));
		Btn_Buys = new List<Component>(Btn_Buy_Obj.GetComponentsInChildren (typeof(GUITexture)));
	}

	public void AssignInappValues()
	{
		for (int i = 0; i < BuyPrices.Length; i++) {
			// Passes each label with its own index, so BuyPrices must follow the same order as the
			// product indices used in Purc.
			PluginManager.Instance.SetProductGUIText(i,BuyPrices[i],PluginManager.InAppPriceType.Normal);
		}
	}

	// Update is called once per frame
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
	
	void ButtonEventDown(Vector3 Pos)
	{

		for (int i = 0; i < 6; i++) {
			if (Btn_Buys[i].GetComponent<GUITexture>().GetScreenRect().Contains(Pos) || Panels[i].GetComponent<GUITexture>().GetScreenRect().Contains(Pos)) {
				Is_Btns[i]=true;
			}
		}
	}
	
	void ButtonEventUp(Vector3 Pos)
	{
		for (int i = 0; i < 6; i++) {

			// A release counts when the press began on pack i and ends either on its button while
			// its panel's alpha is at least 0.5, or on its panel while its button's alpha is at
			// least 0.5.
			if ( (Btn_Buys[i].GetComponent<GUITexture>().GetScreenRect().Contains(Pos) && Is_Btns[i] && Panels[i].GetComponent<GUITexture>().color.a >= 0.5f)| (Panels[i].GetComponent<GUITexture>().GetScreenRect().Contains(Pos) && Is_Btns[i] && Btn_Buys[i].GetComponent<GUITexture>().color.a >= 0.5f) ) {
					print ("This is Button :" + ItemString [i]);
					 Purc(ItemString[i]);
			}
			Is_Btns[i]=false;
		}
	}

	/// <summary>
	/// Maps six product-identifier strings to indices 0 to 5 in listed order; any other string
	/// matches no case, and nothing is bought.
	/// </summary>
	public void Purc(string S)
	{

		switch (S)
		{
		case "com.integer.themissionsniper.minipack":
			PluginManager.Instance.PurchaseProduct(0,PluginManager.InAppPriceType.Normal);
			break;
			
		case "com.integer.themissionsniper.boosterpack":
			PluginManager.Instance.PurchaseProduct(1,PluginManager.InAppPriceType.Normal);
			break;
			
		case "com.integer.themissionsniper.propack":
			PluginManager.Instance.PurchaseProduct(2,PluginManager.InAppPriceType.Normal);
			break;
			
		case "com.integer.themissionsniper.superpack":
			PluginManager.Instance.PurchaseProduct(3,PluginManager.InAppPriceType.Normal);
			break;
			
		case "com.integer.themissionsniper.megapack":
			PluginManager.Instance.PurchaseProduct(4,PluginManager.InAppPriceType.Normal);
			break;
			
		case "com.integer.themissionsniper.ultrapack":
			PluginManager.Instance.PurchaseProduct(5,PluginManager.InAppPriceType.Normal);
			break;
		}

		
	}

}
