/*
 * Runs a shop where cash saved in PlayerPrefs buys bullets or health packs. A mouse press over a
 * buy button sets its flag in Is_Btns, and a release over the same flagged button starts the
 * purchase. Check_LogToBuy compares the price with saved cash, then Check_LogToDone updates
 * PlayerPrefs and the on-screen counts. Start must build the button list before any click is
 * handled.
 */
using UnityEngine;
using System.Collections.Generic;


public class Upgrade_Logistics : MonoBehaviour {

    /// <summary>
    /// Parallel with Logistics_Cont: index i gives the price and the amount granted, e.g. index 1
    /// costs 400 for 50 bullets and index 4 costs 1750 for 10 health packs.
    /// </summary>
    int[] LogisticsPrice;
    public GameObject Btn_Buy_Obj;
    public GameObject Panel_Obj;
    List<Component> Btn_Buys;
    List<Component> Panels;
    int[] Logistics_Cont;
    /// <summary>
    /// Needs at least six entries, because the button loops index 0 to 5 directly.
    /// </summary>
    public bool[] Is_Btns;

    public GUIText Text_BulletCount;
    public GUIText Text_HealthPackCount;

    void Awake()
    {
        // Defaults are written only when the key is absent, so counts that are already saved are
        // kept.
        if (!PlayerPrefs.HasKey(MyGameEnums.Total_HealthPacks))
        { PlayerPrefs.SetInt(MyGameEnums.Total_HealthPacks, 5); }

        if (!PlayerPrefs.HasKey(MyGameEnums.Total_Bullets))
        {
            PlayerPrefs.SetInt(MyGameEnums.Total_Bullets, 50);
        }
    }

	void Start ()
	{
        LogisticsPrice = new int[] { 200, 400, 700, 1000, 1750, 2500 };
        Logistics_Cont = new int[] { 20, 50, 100, 5, 10, 15 };

        // The button index follows the order in which GetComponentsInChildren returns the
        // GUITextures, and that index selects the price and amount.
        Panels = new List<Component>(Panel_Obj.GetComponentsInChildren(typeof(GUITexture)));
        Btn_Buys = new List<Component>(Btn_Buy_Obj.GetComponentsInChildren(typeof(GUITexture)));
    }
	
	
	void Update () 
	{
        // While the reward page is shown, presses and releases are ignored, so no flags are set.
        if (!RewardNewBie.Is_InRewardPage)
        {
            if (Input.GetMouseButtonDown(0))
            {
                ButtonEventDown(Input.mousePosition);
            }

            if (Input.GetMouseButtonUp(0))
            {
                ButtonEventUp(Input.mousePosition);   
            }
        }
	}


    void ButtonEventDown(Vector3 Pos)
    {
        for (int i = 0; i < 6; i++)
        {
            if (Btn_Buys[i].GetComponent<GUITexture>().GetScreenRect().Contains(Pos))
            {
                 Is_Btns[i] = true;
            }
        }
    }


    void ButtonEventUp(Vector3 Pos)
    {
        for (int i = 0; i < 6; i++)
        {
            // A purchase needs both the press and the release on the same button.
            if (Btn_Buys[i].GetComponent<GUITexture>().GetScreenRect().Contains(Pos) && Is_Btns[i])
            {
                // A button faded below half alpha does not buy.
                if(Btn_Buys[i].GetComponent<GUITexture>().color.a >= 0.5f)
                { Check_LogToBuy(i); }
            }

            // Every flag is cleared on each release, so an earlier press does not carry over to a
            // later click.
            Is_Btns[i] = false;
        }
    }

    void Check_LogToBuy(int i)
    {
        // Equal cash is enough. With 500 cash, index 1 leaves 100.
        if (LogisticsPrice[i] <= PlayerPrefs.GetInt(MyGameEnums.Total_Cash))
        {
            print("Have Sufficent Mony");
            Check_LogToDone(i);
        }

        else
        {
            print ("Not Enough Money");
            RewardNewBie.myScript.GoToStore_Popup_In();
        }
    }

    void Check_LogToDone(int i)
    {
        for (int j = 0; j < 6; j++)
        {
            // Indices 0 to 2 add bullets and indices 3 to 5 add health packs. Only the pass where
            // j equals i changes anything, yet Get_Prefs runs on all six passes.
            if (j < 3)
            {
                if (j == i)
                {
                    Text_Up.myScript.TextUp(Menu_TheMission.myScript.Text_Money, LogisticsPrice[i*1]);
                    Text_Up2.myScript.TextUp(Menu_TheMission.myScript.Text_Bullets, Logistics_Cont[i], "+");

                    PlayerPrefs.SetInt(MyGameEnums.Total_Cash, PlayerPrefs.GetInt(MyGameEnums.Total_Cash) - LogisticsPrice[j * 1]);
                    PlayerPrefs.SetInt(MyGameEnums.Total_Bullets, PlayerPrefs.GetInt(MyGameEnums.Total_Bullets) + Logistics_Cont[j * 1]);
                    Text_BulletCount.text = string.Empty + PlayerPrefs.GetInt(MyGameEnums.Total_Bullets);
                }
                Menu_TheMission.myScript.Get_Prefs();
            }

            else
            {
                if (j == i)
                {
                    Text_Up.myScript.TextUp(Menu_TheMission.myScript.Text_Money, LogisticsPrice[i]);
                    Text_Up2.myScript.TextUp(Menu_TheMission.myScript.Text_HealthPacks, Logistics_Cont[i], "+");

                    PlayerPrefs.SetInt(MyGameEnums.Total_Cash, PlayerPrefs.GetInt(MyGameEnums.Total_Cash) - LogisticsPrice[j]);
                    PlayerPrefs.SetInt(MyGameEnums.Total_HealthPacks, PlayerPrefs.GetInt(MyGameEnums.Total_HealthPacks) + Logistics_Cont[j]);
                    Text_HealthPackCount.text = string.Empty + PlayerPrefs.GetInt(MyGameEnums.Total_HealthPacks);
                }
                Menu_TheMission.myScript.Get_Prefs();
            }
        }
    }
}
