/*
 * Runs a menu scene built from GUITexture widgets: the main menu, settings, credits, help, a
 * five-tab store, theme selection, level selection, a daily bonus panel and an exit pop-up. The
 * integer PageCount records which page is showing, and both release handling and the back key
 * branch on it. Update polls the pointer. ButtonEventDown hit-tests widgets and sets pressed
 * flags. ButtonEventUp acts only when the release lands on the widget that was pressed, then
 * clears the flags and restores the tint. Pages move in and out through paired X_In/X_Out methods
 * that animate position and alpha with iTween, while cash, gold, theme, unlocked levels and the
 * CameFrom entry route persist in PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

using System;

/// <summary>
/// Keeps one menu controller per scene and exposes it through the static myScript. Almost every
/// public field is an inspector reference, and several lists and arrays are indexed with fixed
/// bounds (10 snipers, 6 armours, 6 store items, 20 levels per theme), so the scene must supply at
/// least that many entries.
/// </summary>
public class Menu_TheMission : MonoBehaviour {

	#region Declarations
	/// <summary>
	/// Assigned in Awake, so it is null until this component's Awake has run and then refers to the
	/// most recently awakened instance.
	/// </summary>
	public static Menu_TheMission myScript;		// For script access

    /// <summary>
    /// Page codes assigned in this class: 0 exit pop-up open, 1 main menu, 2 settings, 3 credits, 4
    /// store reached from the menu, 5 store reached from level selection, 6 theme selection, 7
    /// level selection, 8 help. Back handling also tests 9 and 10, and press handling excludes 100,
    /// but this class never assigns those three values itself.
    /// </summary>
    public int PageCount;

    /// <summary>
    /// TimerButt, BuyNowButt and BuyNow6Gun are hidden in OnEnable. GplusButt, LeaderButt and
    /// AchButt are shown by Menu_In, and the menu-out and theme/level pages hide some or all of
    /// them.
    /// </summary>
    public GameObject               Camera_Menu3D, Gun_Menu, BuyNowButt,BuyNow6Gun,TimerButt, UnlockAllLevelsPopUp,PrivacyPolicyObj,DiscountPopUp,GplusButt,AchButt,LeaderButt;

    /// <summary>
    /// Buttons are drawn with a neutral tint of (0.5, 0.5, 0.5, 0.5) and dimmed to alpha 0.1 while
    /// pressed. Handlers that gate on alpha compare against 0.5, so a widget faded below that value
    /// cannot be activated.
    /// </summary>
    public GUITexture               BG_Menu, Btn_Shade, Btn_Play, Btn_LB, Btn_Ach, Btn_Set, Btn_Store,Btn_Mg,Btn_SingInG,Btn_Share,Btn_DailyBonus,MainBg;
    public GameObject               _DailyBonusUI;
    public GUITexture               Ttl_The, Ttl_Mission, Ttl_Scope, Ttl_Line;
    /// <summary>
    /// Each flag is set when a press begins over its button and is required again on release. A
    /// finger that lands elsewhere and slides onto the button therefore does not trigger it.
    /// </summary>
    bool                            Is_Btn_Play, Is_Btn_Set, Is_Btn_Store,Is_Btn_Mg,Is_Btn_Lb,Is_Btn_Ach,Is_Btn_SingInG,Is_Btn_DailyBonus, Is_Btn_Share;

    // Settings Page
    public GUITexture               Ttl_Set, Btn_Back_Set, Btn_Mg_Set, Btn_Promo, Btn_Music, Btn_Sound,Btn_Help, Btn_Credits, Panel_Set;
    /// <summary>
    /// Settings-page pressed flags. They are tested on every page because Btn_Back_Set doubles as
    /// the back button for the store, theme and level pages too.
    /// </summary>
    bool                             Is_Btn_Back_Set, Is_Btn_Credits, Is_Btn_Help, Is_Btn_Mg_Set, Is_Btn_Sound, Is_Btn_Music;

    /// <summary>
    /// Enabled only between Credits_In and Credits_Out.
    /// </summary>
    public GameObject                Camera_Cr;
    public GUITexture                Panel_Cr, ScrollBar_Cr;

    // Store Page
    public GUITexture                Ttl_Store, Btn_Back, Panel_Store, Panel_Money, Panel_Gold;
    public GUIText                   Text_Money, Text_Gold;
    /// <summary>
    /// For every tab there are two textures. The Up texture marks the selected tab, and the Down
    /// texture marks an unselected one and is the only texture hit-tested. Each tab's _In method
    /// sets its own Up to 0.5 and its own Down to 0, and does the reverse for the other four tabs.
    /// </summary>
    public GUITexture                Tab_Sniper1_Up, Tab_Armour2_Up, Tab_Logistics3_Up ,Tab_Cash4_Up, Tab_Bullion5_Up;
    public GUITexture                Tab_Sniper1_Down, Tab_Armour2_Down, Tab_Logistics3_Down ,Tab_Cash4_Down, Tab_Bullion5_Down;
    /// <summary>
    /// Pressed flags for the five store tabs. They are read and cleared in the store section of
    /// ButtonEventUp.
    /// </summary>
    bool                             Is_Tab_Sniper1_Down, Is_Tab_Armour2_Down, Is_Tab_Logistics3_Down, Is_Tab_Cash4_Down, Is_Tab_Bullion5_Down;

    // Bullions
    public GameObject                Bullions;
    /// <summary>
    /// Rebuilt in Start from every GUITexture under Bullions, in hierarchy order. The bullion
    /// methods index entries 0 to 5, so six textures must exist there.
    /// </summary>
    public List<Component>          Bullions_Obj;
    public GameObject                Bullions_Btn_Buy;
    /// <summary>
    /// Buy buttons for the bullion items, collected the same way from Bullions_Btn_Buy and indexed
    /// 0 to 5 alongside Bullions_Obj.
    /// </summary>
    public List<Component>          Bullions_Btn_Obj;

    public GameObject                 CashPack_Obj;
    /// <summary>
    /// Cash pack item textures collected in Start from CashPack_Obj's children. CashPack_In and
    /// CashPack_Out index 0 to 5.
    /// </summary>
    public List<Component>          CashPacks;
    public GameObject                 CashPackBuy_Obj;
    /// <summary>
    /// Matching buy buttons for the cash packs, indexed in step with CashPacks.
    /// </summary>
    public List<Component>          CashPacksBuy;

    public GameObject                 Logistics_Obj;
    /// <summary>
    /// Logistics item textures from Logistics_Obj's children, indexed 0 to 5 by the logistics
    /// methods.
    /// </summary>
    public List<Component>          Logistics;
    public GameObject                 LogisticsBuy_Obj;
    /// <summary>
    /// Buy buttons for logistics items, indexed in step with Logistics.
    /// </summary>
    public List<Component>          LogisticsBuy;
    /// <summary>
    /// Panel_Bars fades only to 0.125, while the bullet and health panels fade to 0.5. The two
    /// texts are made fully opaque by LogisticsPack_In and hidden instantly in Awake.
    /// </summary>
    public GUITexture                Panel_Bars;
    public GUITexture                Panel_Bullets,Panel_HealthPacks;
    public GUIText                   Text_Bullets, Text_HealthPacks;


    // sniper Page
    public GameObject                Camera_Sniper;
    /// <summary>
    /// Scroll widgets and the upgrade panel of the sniper tab. They are faded in by SniperPack_In
    /// and out by SniperPack_Out and Store_Out.
    /// </summary>
    public GUITexture                Scroll_Bar, Scroller,Panel_Upgrade;
    /// <summary>
    /// Indexed 0 to 9. An entry is set on press over that sniper thumbnail and cleared on every
    /// release while a store page is open.
    /// </summary>
    public bool[]                    Is_Snipers_Sel; 

    /// <summary>
    /// The buy button and price display of the sniper tab. SniperPack_Out slides them to y -1.5,
    /// and SniperPack_In brings back only the buy button.
    /// </summary>
    public GUITexture                Btn_Buy_Sniper;
    public GUITexture                Panel_Cash_Sniper;
    public GUIText                   Text_SniperPrice;

    public GameObject                GunNames_Obj;
    /// <summary>
    /// Sniper name labels collected in Start. Indices 0 to 9 must line up with SniperGuns and
    /// Snipers.
    /// </summary>
    public List<Component>          GunNames;

    public GameObject                GunDetails_Obj;
    /// <summary>
    /// Sniper detail panels, parallel to GunNames. Only the entry for the chosen sniper is kept at
    /// alpha 0.5.
    /// </summary>
    public List<Component>          GunDetails;
    /// <summary>
    /// The ten sniper thumbnails are hit-tested in Camera_Sniper's pixel space. SniperGunsSel holds
    /// the highlight drawn over the chosen one.
    /// </summary>
    public GUITexture[]                SniperGuns;
    public GUITexture[]                SniperGunsSel;
    /// <summary>
    /// Hit-tested on every page. When it is released, the level is launched with the current theme
    /// and Level1Count.
    /// </summary>
    public GUITexture                Btn_PlayGame;

    // Armour
    public GameObject                Camera_Armour;
    /// <summary>
    /// Armour tab counterparts of the sniper scroll widgets and upgrade panel.
    /// </summary>
    public GUITexture                Scroll_Bar_Armour, Scroller_Armour, Panel_Upgrade_Armour;
    /// <summary>
    /// Indexed 0 to 5, mirroring Is_Snipers_Sel for the six armour thumbnails in Armours.
    /// </summary>
    public bool[]                    Is_Armour_Sel;
    public GUITexture[]              Armours;
    public GUITexture[]              ArmourSel;

    public GUITexture                Panel_Cash_Armour;
    public GUITexture                Btn_Fix_Armour,Btn_Buy_Armour;

    public GameObject                ArmourNames_Obj;
    /// <summary>
    /// Armour names, images, durability and defence panels. Each list is collected in Start and
    /// indexed 0 to 5 in step with Armours.
    /// </summary>
    public List<Component>          ArmourNames;

    public GameObject                ArmourImage_Obj;
    public List<Component>          ArmourImage;

    public GameObject                ArmourDur_Obj;
    public List<Component>          ArmourDur;

    public GameObject                ArmourDef_Obj;
    public List<Component>          ArmourDef;

    /// <summary>
    /// Slid on screen to y 0.14 by Armour_In and off to -1.5 by Armour_Out.
    /// </summary>
    public GUIText                   Text_ArmourPrice;

    // ThemeSelection
    public GUITexture                Ttl_Camp;
    public GUITexture                Tab_Theme1_Up, Tab_Theme2_Up, Tab_Theme3_Up;
    public GUITexture                Tab_Theme1_Down, Tab_Theme2_Down, Tab_Theme3_Down;
    /// <summary>
    /// Theme tab pressed flags. They are read on theme selection (page 6) and on level selection
    /// (page 7).
    /// </summary>
    bool                             Is_Tab_Theme1_Down, Is_Tab_Theme2_Down, Is_Tab_Theme3_Down;

    public GUITexture                ThemeImage1, ThemeImage2, ThemeImage3;
    public GUITexture                Btn_Next_TS;
    /// <summary>
    /// The three theme images act as alternatives to Btn_Next_TS. The money and gold panel flags
    /// act on any page.
    /// </summary>
    bool                             Is_Btn_Next_TS, Is_ThemeImage1, Is_ThemeImage2, Is_ThemeImage3, Is_Btn_PanelMoney, Is_Btn_PanelGold;
    public GUITexture                Panel_Theme;

    /// <summary>
    /// Selected theme, 1 to 3, kept equal to the Selected_Theme preference by every method that
    /// writes it. ThemeSel_In always resets it to 1.
    /// </summary>
    int ThemeCount;

    /// <summary>
    /// Root objects of the three level grids. At most one is made active at the origin, and
    /// Theme1_LS1_Out parks all three at (100, 100, 100).
    /// </summary>
    public GameObject                Theme1Levels, Theme2Levels, Theme3Levels;

    public GameObject                Ttl_Missions_LS1;
    /// <summary>
    /// Camera for the level grids, enabled 0.2 s after Theme1_LS1_In and disabled at once by
    /// Theme1_LS1_Out.
    /// </summary>
    public GameObject                Camera_LS1;
    public GUITexture                Scroll_Bar_LS1, Scroller_LS1;

    public GUITexture                Btn_Play_LS1;
    /// <summary>
    /// Each grid has 20 level buttons, indexed 0 to 19. Presses on any of the three grids write the
    /// shared Is_Levels_SL1 array, so the release handler tells the grids apart by ThemeCount and
    /// by which root is active.
    /// </summary>
    public GUITexture[]                Levels_SL1, Levels_SL2, Levels_SL3;
    /// <summary>
    /// Selection marker. It is reparented under the chosen level button and placed at local (0, 0,
    /// 50), so it follows that button wherever the grid moves.
    /// </summary>
    public GUITexture                Levels_Sel;
    public bool[]                    Is_Levels_SL1;
    bool                             Is_Btn_Play_LS1;

    /// <summary>
    /// Level1Count is the 1-based level last tapped in whichever theme is shown. When it is still 0
    /// at launch, the saved Selected_Level decides the loading page instead.
    /// </summary>
    int                              Level1Count, Level2Count, Level3Count;

    public GUITexture                 Panel_Help;
    public GUITexture                 Ttl_Help;

    /// <summary>
    /// Ten sniper models under Sniper_Obj. SniperGunsShow keeps only the one at Sniper_Count
    /// active.
    /// </summary>
    public GameObject[]              Snipers;
    public GameObject                Sniper_Obj;

    /// <summary>
    /// Cached copies of the Total_Cash and Total_Gold preferences, refreshed only by Get_Prefs.
    /// </summary>
    public Int32                     Total_Cash, Total_Gold;

    /// <summary>
    /// Every use in this class fades the lock overlay to alpha 0.
    /// </summary>
    public GUITexture                 Lock;
    /// <summary>
    /// Gate for new presses. Store presses clear it and schedule On_BtAct after DelayBtn (0.75 s),
    /// so further presses are ignored for that time while releases are still processed.
    /// </summary>
    bool                             Is_BtnAct = true;
    float                            DelayBtn = 0.75f;
    /// <summary>
    /// Set when the store is opened from the main menu button, and cleared when the store is left
    /// back to the menu.
    /// </summary>
    public bool                      Is_Store;

    /// <summary>
    /// Exit pop-up widgets. Their actions fire only while their alpha is at least 0.5, which holds
    /// only after EXit_PopUp_In has finished fading them in.
    /// </summary>
    public GUITexture                Btn_PlayOn, Btn_ExitGame, Btn_FeedBack, Panel_Exit, BlackPng_Exit;
    bool                             Is_Btn_PlayOn, Is_Btn_ExitGame, Is_FeedBack;

    /// <summary>
    /// One counter per theme for taps on that theme's tab during level selection. On the third tap
    /// the matching unlock pop-up opens and the counter returns to 0.
    /// </summary>
    int                              LockTapCount, LockTapCount2, LockTapCount3;

    public GUITexture                Btn_UnlckAllLevels;
    /// <summary>
    /// Is_Btn_UnlckAllLevels is cleared only at the very end of ButtonEventUp, so a release that
    /// started on that button cannot also select a level underneath it.
    /// </summary>
    public bool                      Is_Btn_UnlckAllLevels, Is_Btn_UnlckAllGuns;
    public GUITexture                Btn_UnlckAllGuns;

    public GameObject                CostObj;
    /// <summary>
    /// Six price labels. BullionsPack_In and BullionPackFast_In place 0 to 2 at y 0.46 and 3 to 5
    /// at y 0.1, and BullionsPack_Out moves all six to -1.5.
    /// </summary>
    public GUIText[]                 Cost_Btn;

    /// <summary>
    /// Static, so the value survives scene reloads within one run of the app. Is_CamShake starts
    /// true.
    /// </summary>
    public static bool               Is_SingInCal, Is_CamShake = true;

    public Texture                     Google_SignIn, Google_SignOut;

    public bool                      Is_Btn_PlayGame;

    /// <summary>
    /// Index, 0 to 9, of the sniper model and details currently shown. It is mirrored into
    /// Upgrade_Snipers.myScript.Snipers_Count.
    /// </summary>
    public int Sniper_Count;

    /// <summary>
    /// Static count of ThemeSel_In calls during this run of the app. On every multiple of 3 the
    /// unlock-all-levels pop-up is scheduled.
    /// </summary>
    public static int                LevelSelectionCount;

    /// <summary>
    /// The cash, logistics and sniper tabs show Btn_Video1. Both bullion entry methods show
    /// Btn_Video2, and Store_Out hides both.
    /// </summary>
    public GameObject Btn_Video1, Btn_Video2;

    #endregion


    #region Shut Down
    /// <summary>
    /// Awake runs before any Start, so the defaults below exist before Start or other scripts read
    /// them. It also marks the game as no longer new on every scene load.
    /// </summary>
    void Awake()
    {
        PlayerPrefs.SetString(MyGameEnums.Is_NewGame, "False");
        myScript = this;

        // Each default is written only when its key is missing, so existing saves keep their
        // values. A fresh install starts with 100 cash, 2 gold, theme 1, 5 health packs, armour 0
        // and one unlocked level in each theme.
        if (!PlayerPrefs.HasKey(MyGameEnums.Total_Cash))
            PlayerPrefs.SetInt(MyGameEnums.Total_Cash, 100);
        if (!PlayerPrefs.HasKey(MyGameEnums.Total_Gold))
            PlayerPrefs.SetInt(MyGameEnums.Total_Gold, 2);
        if (!PlayerPrefs.HasKey(MyGameEnums.CameFrom))
            PlayerPrefs.SetInt(MyGameEnums.CameFrom, 0);

        if (!PlayerPrefs.HasKey(MyGameEnums.Selected_Theme))
            PlayerPrefs.SetInt(MyGameEnums.Selected_Theme, 1);
        if (!PlayerPrefs.HasKey(MyGameEnums.Total_HealthPacks))
            PlayerPrefs.SetInt(MyGameEnums.Total_HealthPacks, 5); ;

        // Armour
        if (!PlayerPrefs.HasKey(MyGameEnums.Selected_Armour))
        {
            PlayerPrefs.SetInt(MyGameEnums.Selected_Armour, 0);
        }


        if (!PlayerPrefs.HasKey(MyGameEnums.Ul_Level1_Count))
            PlayerPrefs.SetInt(MyGameEnums.Ul_Level1_Count, 1);
        if (!PlayerPrefs.HasKey(MyGameEnums.Ul_Level2_Count))
            PlayerPrefs.SetInt(MyGameEnums.Ul_Level2_Count, 1);
        if (!PlayerPrefs.HasKey(MyGameEnums.Ul_Level3_Count))
            PlayerPrefs.SetInt(MyGameEnums.Ul_Level3_Count, 1);

        //Help Panels

        if (!PlayerPrefs.HasKey(MyGameEnums.Help_Need))
            PlayerPrefs.SetString(MyGameEnums.Help_Need, "true");

        if (!PlayerPrefs.HasKey(MyGameEnums.RatingPopUP))
            PlayerPrefs.SetString(MyGameEnums.RatingPopUP, "false");

        // 0 means TimeCal.StartTimer has not yet been called on this install, and Start flips it
        // to 1 after the first call.
        if (!PlayerPrefs.HasKey("TimerFirst"))
            PlayerPrefs.SetInt("TimerFirst", 0);

        // A zero-time fade hides the bullet and health texts at once, so they stay invisible until
        // LogisticsPack_In fades them to full alpha.
        iTween.FadeTo(Text_Bullets.gameObject, iTween.Hash("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Text_HealthPacks.gameObject, iTween.Hash("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));

        
    }

    // Use this for initialization
    void Start () 
	{
        // Hidden here and shown again by DEE 0.5 s after the settings page opens, so the privacy
        // button appears only on settings.
        PrivacyPolicyObj.SetActive(false);

        // Runs once per install: the first Start starts the timer and stores 1 so later loads skip
        // it.
        if (PlayerPrefs.GetInt("TimerFirst") == 0)
        {
            TimeCal.StartTimer();
            PlayerPrefs.SetInt("TimerFirst", 1);
        }

        



        // Restores the theme saved by an earlier visit. The CameFrom routing below uses it to pick
        // which level grid to show.
        ThemeCount = PlayerPrefs.GetInt(MyGameEnums.Selected_Theme);
        print("Themee Count :" + ThemeCount);

        // Each list is rebuilt from the GUITextures under its container, in hierarchy order. The
        // child order in the scene therefore defines item indices 0 to 5 or 0 to 9 used throughout
        // the tab code.
        if (Bullions_Obj != null)
            Bullions_Obj = new List<Component>(Bullions.GetComponentsInChildren(typeof(GUITexture)));

        if (Bullions_Btn_Buy != null)
            Bullions_Btn_Obj = new List<Component>(Bullions_Btn_Buy.GetComponentsInChildren(typeof(GUITexture)));

        if (CashPack_Obj != null)
            CashPacks = new List<Component>(CashPack_Obj.GetComponentsInChildren(typeof(GUITexture)));

        if (CashPackBuy_Obj != null)
            CashPacksBuy = new List<Component>(CashPackBuy_Obj.GetComponentsInChildren(typeof(GUITexture)));


        if (Logistics_Obj != null)
            Logistics = new List<Component>(Logistics_Obj.GetComponentsInChildren(typeof(GUITexture)));

        if (LogisticsBuy_Obj != null)
            LogisticsBuy = new List<Component>(LogisticsBuy_Obj.GetComponentsInChildren(typeof(GUITexture)));

        if (GunNames_Obj != null)
            GunNames = new List<Component>(GunNames_Obj.GetComponentsInChildren(typeof(GUITexture)));


        if (GunDetails_Obj != null)
            GunDetails = new List<Component>(GunDetails_Obj.GetComponentsInChildren(typeof(GUITexture)));

        if (ArmourNames_Obj != null)
            ArmourNames = new List<Component>(ArmourNames_Obj.GetComponentsInChildren(typeof(GUITexture)));

        if (ArmourImage_Obj != null)
            ArmourImage = new List<Component>(ArmourImage_Obj.GetComponentsInChildren(typeof(GUITexture)));

        if (ArmourDur_Obj != null)
            ArmourDur = new List<Component>(ArmourDur_Obj.GetComponentsInChildren(typeof(GUITexture)));

        if (ArmourDef_Obj != null)
            ArmourDef = new List<Component>(ArmourDef_Obj.GetComponentsInChildren(typeof(GUITexture)));


        // Chooses the entry page from CameFrom. 0 opens the main menu and starts the intro sound
        // after 1 s. 1 opens level selection for ThemeCount 1, 2 or 3. 4 opens the store on the
        // sniper tab, and 5 opens it on the logistics tab. For example, CameFrom 1 with
        // Selected_Theme 2 shows only Theme2Levels at the origin. Any other combination shows no
        // page and only refreshes the currency texts.
        if (PlayerPrefs.GetInt(MyGameEnums.CameFrom) == 0)
        {
            Menu_In();
            // Invoke looks the method up by name, so renaming Play_MenuStartSound breaks the
            // delayed call silently.
            Invoke("Play_MenuStartSound", 1f);
        }
        else if (PlayerPrefs.GetInt(MyGameEnums.CameFrom) == 1 && ThemeCount == 1)
        {
            // Menu_In is skipped on this path, so LevelSel_Dir slides the menu shade away and
            // brings in the back buttons itself.
            LevelSel_Dir();
            Theme1Levels.gameObject.SetActive(true);
            Theme1Levels.transform.position = new Vector3(0, 0, 0);

            Theme2Levels.gameObject.SetActive(false);
            Theme3Levels.gameObject.SetActive(false);
            // ThemeN_SelIn sets the tab visuals and stores the theme. Theme1_LS1_In is the shared
            // level-page entry for all three themes and sets PageCount 7.
            Theme1_SelIn();
            Theme1_LS1_In();
            Play_SelPageSound();
        }
        else if (PlayerPrefs.GetInt(MyGameEnums.CameFrom) == 1 && ThemeCount == 2)
        {
            LevelSel_Dir();
            Theme2Levels.gameObject.SetActive(true);
            Theme2Levels.transform.position = new Vector3(0, 0, 0);

            Theme1Levels.gameObject.SetActive(false);
            Theme3Levels.gameObject.SetActive(false);
            Theme2_SelIn();
            Theme1_LS1_In();
            Play_SelPageSound();
        }
        else if (PlayerPrefs.GetInt(MyGameEnums.CameFrom) == 1 && ThemeCount == 3)
        {
            LevelSel_Dir();
            Theme3Levels.gameObject.SetActive(true);
            Theme3Levels.transform.position = new Vector3(0, 0, 0);

            Theme1Levels.gameObject.SetActive(false);
            Theme2Levels.gameObject.SetActive(false);
            Theme3_SelIn();
            Theme1_LS1_In();
            Play_SelPageSound();
        }

        // These are separate ifs, not part of the chain above, but their values 4 and 5 never
        // overlap with 0 or 1.
        if (PlayerPrefs.GetInt(MyGameEnums.CameFrom) == 4)
        {
            // Slides the shade off because Menu_In has not placed the menu. The store panel then
            // fades to 0.5.
            iTween.MoveTo(Btn_Shade.gameObject, iTween.Hash("x", -0.16f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
            iTween.FadeTo(Panel_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.linear));
            Store_In();
            // Page 5 makes the back button and back key return to level selection instead of the
            // main menu.
            PageCount = 5;

            // The sniper state is prepared before the tab opens: equip check, index reset to 0,
            // then the price for index 0. SniperPack_In resets the index again itself.
            Upgrade_Snipers.myScript.Check_SniperToEquip();
            Upgrade_Snipers.myScript.Snipers_Count = 0;
            Upgrade_Snipers.myScript.Check_SniperPrice();
            SniperPack_In();
            print("Came From Level Fail");
            Play_SelPageSound();
        }

        if (PlayerPrefs.GetInt(MyGameEnums.CameFrom) == 5)
        {
            iTween.MoveTo(Btn_Shade.gameObject, iTween.Hash("x", -0.16f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
            iTween.FadeTo(Panel_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.linear));
            Store_In();
            PageCount = 5;
            LogisticsPack_In();
            print("Came From No Bulltes");
            Play_SelPageSound();
        }

        // Runs after the routing so the cash and gold texts show stored values whichever page
        // opened.
        Get_Prefs();

        // Reports the menu page 2.5 s after Start through runActionss.
        Invoke("runActionss",2.5f);

        // Marks the first menu start. Later loads read 1 and skip the log.
        if (PlayerPrefs.GetInt("StartMenu", 0) == 0)
        {
            PlayerPrefs.SetInt("StartMenu", 1);
            Debug.Log("done tracking for StartMenu=");
        }
    }

    /// <summary>
    /// Only the exact string "true" suppresses the prompt. Any other stored value, including the
    /// "false" default, schedules CallRateAfterDelay 1.5 s later. LevelSel_Dir calls this each time
    /// the scene opens straight into level selection.
    /// </summary>
    public void CheckRate()
    {
        if (PlayerPrefs.GetString(MyGameEnums.RatingPopUP) == "true")
            return;
        else
            Invoke("CallRateAfterDelay", 1.5f);
    }
    void CallRateAfterDelay()
    {
        // The rate and share requests both receive the saved Selected_Level. Whether either
        // actually appears is decided inside PluginManager.
        PluginManager.Instance.ShowRatePopUp(PlayerPrefs.GetInt(MyGameEnums.Selected_Level));
        PluginManager.Instance.ShowSharePopUp(PlayerPrefs.GetInt(MyGameEnums.Selected_Level));
    }
    public void Get10Diamonds(){
        // Requests a rewarded video from PluginManager with index 0 and a gold reward type.
        // Granting the reward is left to the plugin.
        PluginManager.Instance.ShowRewardedVideoAd(0,RewardType_CaltaVo.Gold);
    }
    void runActionss(){
        // Invoked 2.5 s after Start.
        PluginManager.Instance.SetReachedPage(AnalyticsHandler_CaltaVo.Page.Menu_Page);
    }

    void OnEnable()
    {
        // OnEnable runs after Awake and before Start, and again every time the component is
        // re-enabled, so these three buttons start hidden each time.
        TimerButt.SetActive(false);
        BuyNowButt.SetActive(false);
        BuyNow6Gun.SetActive(false);
    }
    void HandleauthenticationFailedEvent(string obj)
    {
    }
    void OnDisable()
    {
    }
    void HandleauthenticationSucceededEvent(string Obj)
    {
    }
    void CheckGoogleSignin()
    {
    }
    public void GoToStore()
    {
  
        // Clears the theme and level pages, then opens the store on the logistics tab. PageCount 4
        // means back returns to the main menu, not to level selection.
        ThemeSel_Out();
        Theme1_LS1_Out();
        iTween.FadeTo(Panel_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.linear));
        
        
        
        Store_In();
        PageCount = 4;
        LogisticsPack_In();
       
    }
    void ShowHelp()
    { 
    }
    void Play_MenuStartSound()
    {
        // Starts the intro sound. After 2.9 s Play_MenuSound swaps it for the looping menu music
        // unless Play_SelPageSound cancels that switch first.
        SoundManager.myScript.Sound_B4Menu.GetComponent<AudioSource>().Play();
        Invoke("Play_MenuSound", 2.9f);
    }

    void Play_MenuSound()
    {
        // Stops both the intro and the selection-page music before looping the menu track, so only
        // one background track plays.
        SoundManager.myScript.Sound_B4Menu.GetComponent<AudioSource>().Stop();
        SoundManager.myScript.Sound_SelectionPage.GetComponent<AudioSource>().Stop();
        SoundManager.myScript.Sound_SelectionPage.GetComponent<AudioSource>().loop = false;
        SoundManager.myScript.Sound_Menu.GetComponent<AudioSource>().Play();
        SoundManager.myScript.Sound_Menu.GetComponent<AudioSource>().loop = true;
    }
    void Play_SelPageSound()
    {
        // Cancelling the pending Play_MenuSound keeps the delayed menu music from replacing the
        // selection music when the player leaves the menu within 2.9 s.
        CancelInvoke("Play_MenuSound");
        SoundManager.myScript.Sound_B4Menu.GetComponent<AudioSource>().Stop();
        SoundManager.myScript.Sound_Menu.GetComponent<AudioSource>().Stop();
        SoundManager.myScript.Sound_Menu.GetComponent<AudioSource>().loop = false;
        SoundManager.myScript.Sound_SelectionPage.GetComponent<AudioSource>().Play();
        SoundManager.myScript.Sound_SelectionPage.GetComponent<AudioSource>().loop = true;
    }
    
    #endregion



    #region Update
    void Update()
    {
        // Mouse button 0 drives all input. New presses need Is_BtnAct, but releases are still
        // handled during the lockout so pressed flags and tints are always reset. Nothing here is
        // processed while the reward page is open.
        if (Input.GetMouseButtonDown (0) && !RewardNewBie.Is_InRewardPage && Is_BtnAct)
        {
            ButtonEventDown(Input.mousePosition);
        }
        if (Input.GetMouseButtonUp(0) && !RewardNewBie.Is_InRewardPage)
        {
            ButtonEventUp(Input.mousePosition);
        }
        // Escape is the hardware back key on Android, routed through MobileBackEvent.
        if (Input.GetKeyDown(KeyCode.Escape) && !RewardNewBie.Is_InRewardPage)
        {
            MobileBackEvent();
        }

    }

    void On_BtAct()
    {
        // Target of the delayed Invoke calls that end the DelayBtn lockout.
        Is_BtnAct = true;
    }

    public void Get_Prefs()
    {
        // Reloads both currencies from PlayerPrefs into the cached fields and the on-screen texts.
        // Code that changes the stored values calls this afterwards.
        Total_Cash = PlayerPrefs.GetInt(MyGameEnums.Total_Cash);
        Total_Gold = PlayerPrefs.GetInt(MyGameEnums.Total_Gold);

        Text_Gold.text = Total_Gold.ToString();
        Text_Money.text = Total_Cash.ToString();
    }

    void MobileBackEvent()
    {
        // The back key mirrors the on-screen back button for each PageCount. Page 1, the main
        // menu, opens the exit pop-up, and page 0, pop-up open, closes it again. Page 6 also
        // restarts the menu music, but unlike the button it leaves CameFrom unchanged.
        if (PageCount == 0)
        {
            EXit_PopUp_Out();
        }
        else if (PageCount == 1)
        {
            EXit_PopUp_In();
        }
        else if (PageCount == 3)
        {
            Set_In();
            Credits_Out();
        }
        else if (PageCount == 2)
        {
            Set_Out();
            Menu_In();
        }
        else if (PageCount == 4)
        {
            Is_Store = false;
            Store_Out();
            Menu_In();

        }
        else if (PageCount == 5)
        {
            Store_Out();
            ThemeLevels_In();

        }
        else if (PageCount == 6)
        {
            Menu_In();
            ThemeSel_Out();
            Play_MenuSound();

        }
        else if (PageCount == 7)
        {
            ThemeSel_In();
            Theme1_LS1_Out();
        }
        else if (PageCount == 9)
        {
            ThemeSel_In();
            Theme1_LS1_Out();
        }
        else if (PageCount == 10)
        {
            ThemeSel_In();
            Theme1_LS1_Out();
        }
        else if (PageCount == 8)
        {
            Set_In();
            Help_Out();
        }
        else if (PageCount == 9)
        {
            Store_Out();
            Menu_In();

        }

    }

    public void OnPrivacyPolicyClick()
    {
        // Opens the privacy policy page in the external browser.
        Application.OpenURL("https://ralvitro.com/privacypolicy.html");
    }

    void ButtonEventDown(Vector3 Pos)
    {
       
        // Checks are independent ifs, so overlapping rectangles can set several flags on one
        // press. GetScreenRect with no camera gives pixel coordinates that compare directly with
        // Input.mousePosition.
        if (Btn_PlayOn.GetScreenRect().Contains(Pos))
        {
            Is_Btn_PlayOn = true;
        }

        if (Btn_ExitGame.GetScreenRect().Contains(Pos))
        {
            Is_Btn_ExitGame = true;
        }
        if (Btn_FeedBack.GetScreenRect().Contains(Pos))
        {
            Is_FeedBack = true;
        }



        // Both unlock buttons are hit-tested on every page. When they are off screen at y -1.5
        // their rectangles cannot contain the pointer.
        if (Btn_UnlckAllLevels.GetScreenRect().Contains(Pos))
        {
            Btn_UnlckAllLevels.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
            Is_Btn_UnlckAllLevels = true;
        }


        if (Btn_UnlckAllGuns.GetScreenRect().Contains(Pos))
        {
            Btn_UnlckAllGuns.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
            Is_Btn_UnlckAllGuns = true;
        }

        // Main-menu buttons ignore presses while the exit pop-up is open (page 0). On other pages
        // Menu_Out has slid them off screen, so their hit tests fail on their own.
        if (PageCount != 0 && PageCount != 100)
        {
            if (Btn_Play.GetScreenRect().Contains(Pos))
            {
                Btn_Play.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
                Is_Btn_Play = true;
            }
            if (Btn_Set.GetScreenRect().Contains(Pos))
            {
                Btn_Set.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
                Is_Btn_Set = true;

            }
            if (Btn_Store.GetScreenRect().Contains(Pos))
            {
                Btn_Store.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
                Is_Btn_Store = true;

            }

            if (Btn_Mg.GetScreenRect().Contains(Pos))
            {
                Btn_Mg.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
                Is_Btn_Mg = true;

            }

            if (Btn_LB.GetScreenRect().Contains(Pos))
            {
                Btn_LB.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
                Is_Btn_Lb = true;

            }
            if (Btn_Ach.GetScreenRect().Contains(Pos))
            {
                Btn_Ach.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
                Is_Btn_Ach = true;

            }
            if (Btn_SingInG.GetScreenRect().Contains(Pos))
            {
                Btn_SingInG.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
                Is_Btn_SingInG = true;

            }
            if (Btn_Share.GetScreenRect().Contains(Pos))
            {
                Btn_Share.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
                Is_Btn_Share = true;
            }
            if (Btn_DailyBonus.GetScreenRect().Contains(Pos))
            {
                Btn_DailyBonus.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
                Is_Btn_DailyBonus = true;
            }

        }


        // The settings widgets are tested everywhere because Btn_Back_Set is reused as the back
        // button of several pages. The page is decided on release.
        if (Btn_Back_Set.GetScreenRect().Contains(Pos))
        {
            Is_Btn_Back_Set = true;
            Btn_Back_Set.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
        }
        if (Btn_Credits.GetScreenRect().Contains(Pos))
        {
            Is_Btn_Credits = true;
            Btn_Credits.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
        }
        if (Btn_Help.GetScreenRect().Contains(Pos))
        {
            Is_Btn_Help = true;
            Btn_Help.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
        }

        if (Btn_Mg_Set.GetScreenRect().Contains(Pos))
        {
            Is_Btn_Mg_Set = true;
            Btn_Mg_Set.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
        }
        if (Btn_Sound.GetScreenRect().Contains(Pos))
        {
            Is_Btn_Sound = true;
            Btn_Sound.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
        }
        if (Btn_Music.GetScreenRect().Contains(Pos))
        {
            Is_Btn_Music = true;
            Btn_Music.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
        }


        if (PageCount == 4 || PageCount == 5)
        {
            // Thumbnails live under their own camera, so each rectangle is taken in that camera's
            // pixel space. The pointer is shifted by the camera's viewport origin: with a viewport
            // starting at x 0.5 on a 1000-pixel screen, a tap at x 620 is tested as 120.
            if (Camera_Sniper.gameObject.activeInHierarchy && Camera_Sniper.gameObject.activeInHierarchy)
            {
                for (int i = 0; i <= 9; i++)
                {
                    if (SniperGuns[i].GetComponent<GUITexture>().GetScreenRect(Camera_Sniper.GetComponent<Camera>()).Contains(Input.mousePosition - Camera_Sniper.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)))
                    {
                        Is_Snipers_Sel[i] = true;
                    }
                    // Every press while the sniper camera is active starts the 0.75 s lockout,
                    // whether or not it hit a thumbnail.
                    Is_BtnAct = false;
                    Invoke("On_BtAct", DelayBtn);
                }
            }


            // A tab press starts the same lockout, so one fast double tap cannot start two tab
            // transitions at once.
            if (Tab_Sniper1_Down.GetScreenRect().Contains(Pos))
            {
                Is_BtnAct = false;
                Invoke("On_BtAct", DelayBtn);
                Is_Tab_Sniper1_Down = true;
            }
            if (Tab_Armour2_Down.GetScreenRect().Contains(Pos))
            {
                Is_BtnAct = false;
                Invoke("On_BtAct", DelayBtn);
                Is_Tab_Armour2_Down = true;
            }
            if (Tab_Logistics3_Down.GetScreenRect().Contains(Pos))
            {
                Is_BtnAct = false;
                Invoke("On_BtAct", DelayBtn);
                Is_Tab_Logistics3_Down = true;
            }
            if (Tab_Cash4_Down.GetScreenRect().Contains(Pos))
            {
                Is_BtnAct = false;
                Invoke("On_BtAct", DelayBtn);
                Is_Tab_Cash4_Down = true;
            }
            if (Tab_Bullion5_Down.GetScreenRect().Contains(Pos))
            {
                Is_BtnAct = false;
                Invoke("On_BtAct", DelayBtn);
                Is_Tab_Bullion5_Down = true;
            }

            // Armour
            if (Camera_Armour.gameObject.activeInHierarchy && Camera_Armour.gameObject.activeInHierarchy)
            {
                for (int i = 0; i <= 5; i++)
                {
                    if (Armours[i].GetComponent<GUITexture>().GetScreenRect(Camera_Armour.GetComponent<Camera>()).Contains(Input.mousePosition - Camera_Armour.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)))
                    {
                        Is_Armour_Sel[i] = true;
                    }
                }
            }


        }


        // Theme selection accepts the three tabs, Next, and a tap on any theme image. The image
        // taps are further filtered by alpha on release.
        if (PageCount == 6)
        {
            if (Tab_Theme1_Down.GetScreenRect().Contains(Pos))
            {
                Is_Tab_Theme1_Down = true;
            }
            if (Tab_Theme2_Down.GetScreenRect().Contains(Pos))
            {
                Is_Tab_Theme2_Down = true;
            }
            if (Tab_Theme3_Down.GetScreenRect().Contains(Pos))
            {
                Is_Tab_Theme3_Down = true;
            }

            if (Btn_Next_TS.GetScreenRect().Contains(Pos))
            {
                Is_Btn_Next_TS = true;
                Btn_Next_TS.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
            }

            if (ThemeImage1.GetScreenRect().Contains(Pos))
            {
                Is_ThemeImage1 = true;
            }
            if (ThemeImage2.GetScreenRect().Contains(Pos))
            {
                Is_ThemeImage2 = true;
            }
            if (ThemeImage3.GetScreenRect().Contains(Pos))
            {
                Is_ThemeImage3 = true;
            }
        }

        // On level selection the theme tabs are still live, and every grid button is tested.
        // Whichever grid is hit, the result goes into Is_Levels_SL1[i].
        if (PageCount == 7)
        {
            if (Tab_Theme1_Down.GetScreenRect().Contains(Pos))
            {
                Is_Tab_Theme1_Down = true;
            }
            if (Tab_Theme2_Down.GetScreenRect().Contains(Pos))
            {
                Is_Tab_Theme2_Down = true;
            }
            if (Tab_Theme3_Down.GetScreenRect().Contains(Pos))
            {
                Is_Tab_Theme3_Down = true;
            }
            if (Camera_LS1.gameObject.activeInHierarchy && Camera_LS1.gameObject.activeInHierarchy)
            {
                for (int i = 0; i <= 19; i++)
                {
                    if (Levels_SL1[i].GetComponent<GUITexture>().GetScreenRect(Camera_LS1.GetComponent<Camera>()).Contains(Input.mousePosition - Camera_LS1.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)))
                    {
                        Is_Levels_SL1[i] = true;
                    }
                    if (Levels_SL2[i].GetComponent<GUITexture>().GetScreenRect(Camera_LS1.GetComponent<Camera>()).Contains(Input.mousePosition - Camera_LS1.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)))
                    {
                        Is_Levels_SL1[i] = true;
                    }
                    if (Levels_SL3[i].GetComponent<GUITexture>().GetScreenRect(Camera_LS1.GetComponent<Camera>()).Contains(Input.mousePosition - Camera_LS1.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)))
                    {
                        Is_Levels_SL1[i] = true;
                    }
                }


            }
        }
        if (Btn_Play_LS1.GetScreenRect().Contains(Pos))
        {
        }
        // The launch button and the two currency panels are tested regardless of page. The panels
        // work as shortcuts to the cash and bullion tabs.
        if (Btn_PlayGame.GetScreenRect().Contains(Pos))
        {
            Is_Btn_PlayGame = true;
            Btn_PlayGame.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
        }
        if (Panel_Money.GetScreenRect().Contains(Pos))
        {
            Panel_Money.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
            Is_Btn_PanelMoney = true;
        }
        if (Panel_Gold.GetScreenRect().Contains(Pos))
        {
            Panel_Gold.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
            Is_Btn_PanelGold = true;
        }

    }

    void ButtonEventUp(Vector3 Pos)
    {
       
        // Each action needs the release inside the pressed widget and its flag set. The alpha test
        // further requires the pop-up to be fully faded in.
        if (Btn_PlayOn.GetScreenRect().Contains(Pos) && Is_Btn_PlayOn)
        {
            if (Btn_PlayOn.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                EXit_PopUp_Out();
            }
        }

        if (Btn_ExitGame.GetScreenRect().Contains(Pos) && Is_Btn_ExitGame)
        {
            if (Btn_ExitGame.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                Application.Quit();
            }
        }
        if (Btn_FeedBack.GetScreenRect().Contains(Pos) && Is_FeedBack)
        {
            if (Btn_FeedBack.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                print("Feedback Here");
                EXit_PopUp_Out();
            }
        }

        // Exit pop-up flags are cleared on every release, whether or not an action fired.
        Is_Btn_PlayOn = false;
        Is_Btn_ExitGame = false;
        Is_FeedBack = false;
      


        // Purchases go through PluginManager with product index 8 here and 7 for the guns button.
        // What those indices sell is defined by the plugin.
        if (Btn_UnlckAllLevels.GetScreenRect().Contains(Pos) && Is_Btn_UnlckAllLevels)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();

            PluginManager.Instance.PurchaseProduct(8,PluginManager.InAppPriceType.Normal);

        }
        // The tint is reset unconditionally. Is_Btn_UnlckAllLevels is intentionally cleared only
        // at the end of this method, because the level grid check below reads it.
        Btn_UnlckAllLevels.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        if (Btn_UnlckAllGuns.GetScreenRect().Contains(Pos) && Is_Btn_UnlckAllGuns)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();

            PluginManager.Instance.PurchaseProduct(7,PluginManager.InAppPriceType.Normal);
        }
        Btn_UnlckAllGuns.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Is_Btn_UnlckAllGuns = false;

        if (Btn_SingInG.GetScreenRect().Contains(Pos) && Is_Btn_SingInG)
        {
            print("signIn button");
        }
        Btn_SingInG.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Is_Btn_SingInG = false;

        // Play goes to theme selection: selection music, menu out, then ThemeSel_In sets PageCount
        // 6.
        if (Btn_Play.GetScreenRect().Contains(Pos) && Is_Btn_Play)
        {
            SoundManager.myScript.Sound_PlayBtn.GetComponent<AudioSource>().Play();
            Play_SelPageSound();
            Menu_Out();
            ThemeSel_In();
        }
        if (Btn_Set.GetScreenRect().Contains(Pos) && Is_Btn_Set)
        {
            Menu_Out();
            Set_In();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        // Is_Btn_Set is still set at this point for a press that began on settings, which blocks
        // the store action for that release. The store panel fades with a 1 s delay so it lands
        // after Menu_Out's slide, and the bullion tab opens first.
        if (Btn_Store.GetScreenRect().Contains(Pos) && Is_Btn_Store && !Is_Btn_Set)
        {

                iTween.FadeTo(Panel_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.linear));
                Is_Store = true;
                Store_In();
                PageCount = 4;
                BullionsPack_In();
           
            Menu_Out();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        if (Btn_Mg.GetScreenRect().Contains(Pos) && Is_Btn_Mg)
        {        
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            PluginManager.Instance.MoreGames();
        }
        if (Btn_LB.GetScreenRect().Contains(Pos) && Is_Btn_Lb)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            print("LeaderBoards button");
            PluginManager.Instance.ShowLeaderboard();

        }
        if (Btn_Ach.GetScreenRect().Contains(Pos) && Is_Btn_Ach)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            print("Achivements button");
            PluginManager.Instance.ShowAcheivments();
        }
        if (Btn_Share.GetScreenRect().Contains(Pos) && Is_Btn_Share)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            print("Share button");
            PluginManager.Instance.FacebookLogin(FacebookHandler_CaltaVo.SignIn.NONE);
        }
        // The daily bonus panel replaces the menu. PageCount is left as it was, so the back key
        // still acts as on the main menu.
        if (Btn_DailyBonus.GetScreenRect().Contains(Pos) && Is_Btn_DailyBonus)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            print("DailyBonus button");
            Menu_Out();
            DailyBonus_In();
        }
        // All main-menu flags and tints reset on every release.
        Is_Btn_Lb = false;
        Is_Btn_Ach = false;
        Is_Btn_Store = false;
        Is_Btn_Set = false;
        Is_Btn_Play = false;
        Is_Btn_Mg = false;
        Is_Btn_DailyBonus = false;
        Is_Btn_Share = false;
        Btn_Play.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_Set.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_Store.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_Mg.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_Ach.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_LB.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_DailyBonus.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_Share.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        // One back button serves many pages, so an else-if chain on PageCount picks the target. 2
        // goes to the menu, 3 to settings, 4 and 9 to the menu, 5 to level selection, 6 to the
        // menu, 7 to theme selection and 8 to settings.
        if (Btn_Back_Set.GetScreenRect().Contains(Pos) && Is_Btn_Back_Set && PageCount == 2)
        {
            Set_Out();
            Menu_In();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        else if (Btn_Back_Set.GetScreenRect().Contains(Pos) && Is_Btn_Back_Set && PageCount == 3)
        {
            Set_In();
            Credits_Out();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        else if (Btn_Back_Set.GetScreenRect().Contains(Pos) && Is_Btn_Back_Set && PageCount == 4)
        {
            Is_Store = false;
            Store_Out();
            Menu_In();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        else if (Btn_Back_Set.GetScreenRect().Contains(Pos) && Is_Btn_Back_Set && PageCount == 5)
        {
            Store_Out();
            ThemeLevels_In();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        else if (Btn_Back_Set.GetScreenRect().Contains(Pos) && Is_Btn_Back_Set && PageCount == 6)
        {
            // CameFrom 0 makes the next Start of this scene open the main menu rather than level
            // selection.
            PlayerPrefs.SetInt(MyGameEnums.CameFrom, 0);
            Play_MenuSound();
            Menu_In();
            ThemeSel_Out();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        else if (Btn_Back_Set.GetScreenRect().Contains(Pos) && Is_Btn_Back_Set && PageCount == 7)
        {
            Theme1_LS1_Out();
            ThemeSel_In();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        else if (Btn_Back_Set.GetScreenRect().Contains(Pos) && Is_Btn_Back_Set && PageCount == 8)
        {
            Set_In();
            Help_Out();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        else if (Btn_Back_Set.GetScreenRect().Contains(Pos) && Is_Btn_Back_Set && PageCount == 9)
        {
            Is_Store = false;
            Store_Out();
            Menu_In();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        if (Btn_Mg_Set.GetScreenRect().Contains(Pos) && Is_Btn_Mg_Set)
        {
            print("gameConfigs.moreGames ()");
            PluginManager.Instance.MoreGames();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }

        if (Btn_Credits.GetScreenRect().Contains(Pos) && Is_Btn_Credits)
        {
            Set_Out();
            Credits_In();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        if (Btn_Help.GetScreenRect().Contains(Pos) && Is_Btn_Help)
        {
            Set_Out();
            HelpIn();
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        if (Btn_Sound.GetScreenRect().Contains(Pos) && Is_Btn_Sound)
        {
         
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }
        if (Btn_Music.GetScreenRect().Contains(Pos) && Is_Btn_Music)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
        }

        // Settings flags and tints reset after the back chain, which needs Is_Btn_Back_Set until
        // here.
        Is_Btn_Mg_Set = false;
        Is_Btn_Help = false;
        Is_Btn_Back_Set = false;
        Is_Btn_Credits = false;
        Is_Btn_Sound = false;
        Is_Btn_Music = false;

        Btn_Music.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_Sound.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_Back_Set.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_Mg_Set.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_Credits.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Btn_Help.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        // The thumbnail checks run before the selection arrays are cleared, because
        // SniperDetails_Check and ArmourDetails_Check read those flags. The loop bounds 9 and 5
        // require at least 10 and 6 array entries.
        if (PageCount == 4 || PageCount == 5)
        {
            if (Camera_Sniper.gameObject.activeInHierarchy && Camera_Sniper.gameObject.activeInHierarchy)
            {
                SniperDetails_Check();
            }
            if (Camera_Armour.gameObject.activeInHierarchy && Camera_Armour.gameObject.activeInHierarchy)
            {
                ArmourDetails_Check();
            }
            for (int i = 0; i <= 9; i++)
            {
                Is_Snipers_Sel[i] = false;
            }
            for (int i = 0; i <= 5; i++)
            {
                Is_Armour_Sel[i] = false;
            }

            // Each tab needs its own press flag, so a release only switches tabs when the press
            // started on the same tab.
            if (Tab_Sniper1_Down.GetScreenRect().Contains(Pos) && Is_Tab_Sniper1_Down)
            {
                SniperPack_In();
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }
            if (Tab_Armour2_Down.GetScreenRect().Contains(Pos) && Is_Tab_Armour2_Down)
            {
                Armour_In();
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }
            if (Tab_Logistics3_Down.GetScreenRect().Contains(Pos) && Is_Tab_Logistics3_Down)
            {
                LogisticsPack_In();
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }
            if (Tab_Cash4_Down.GetScreenRect().Contains(Pos) && Is_Tab_Cash4_Down)
            {
                CashPack_In();
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }
            if (Tab_Bullion5_Down.GetScreenRect().Contains(Pos) && Is_Tab_Bullion5_Down)
            {
                BullionPackFast_In();
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }

            Is_Tab_Sniper1_Down = false;
            Is_Tab_Armour2_Down = false;
            Is_Tab_Logistics3_Down = false;
            Is_Tab_Cash4_Down = false;
            Is_Tab_Bullion5_Down = false;

        }


        // On theme selection a tab switch updates ThemeCount through ThemeN_SelIn. While
        // Ul_Level1_Count is below 20, the grid size, the unlock-all-levels button is slid into
        // view.
        if (PageCount == 6)
        {
            if (Tab_Theme1_Down.GetScreenRect().Contains(Pos) && Is_Tab_Theme1_Down)
            {
                Theme1_SelIn();

                if (PlayerPrefs.GetInt(MyGameEnums.Ul_Level1_Count) < 20)
                {
                    iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
                }

                    // The chosen theme image fades to 0.5 while the other two vanish instantly.
                    // That alpha later decides which image can be tapped.
                    iTween.FadeTo(ThemeImage1.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
               
                    iTween.FadeTo(ThemeImage2.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    iTween.FadeTo(ThemeImage3.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }
            if (Tab_Theme2_Down.GetScreenRect().Contains(Pos) && Is_Tab_Theme2_Down)
            {
                Theme2_SelIn();

                if (PlayerPrefs.GetInt(MyGameEnums.Ul_Level1_Count) < 20)
                {
                    iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
                }

                    iTween.FadeTo(ThemeImage1.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
                    iTween.FadeTo(ThemeImage2.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.3f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    iTween.FadeTo(ThemeImage3.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }
            if (Tab_Theme3_Down.GetScreenRect().Contains(Pos) && Is_Tab_Theme3_Down)
            {
                Theme3_SelIn();

                if (PlayerPrefs.GetInt(MyGameEnums.Ul_Level1_Count) < 20)
                {
                    iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
                }

                    iTween.FadeTo(ThemeImage1.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    iTween.FadeTo(ThemeImage2.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    iTween.FadeTo(ThemeImage3.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }

            Is_Tab_Theme1_Down = false;
            Is_Tab_Theme2_Down = false;
            Is_Tab_Theme3_Down = false;


            // Next always proceeds. An image proceeds only once its alpha has reached 0.5, so a
            // tap during its 0.1 s delay plus 0.3 s fade is ignored. For example, after choosing
            // theme 2 only ThemeImage2 ends at 0.5, and taps on the other two images do nothing.
            if ((Btn_Next_TS.GetScreenRect().Contains(Pos) && Is_Btn_Next_TS) ||
                (ThemeImage1.GetScreenRect().Contains(Pos) && Is_ThemeImage1 && ThemeImage1.GetComponent<GUITexture>().color.a >= 0.5f) ||
                (ThemeImage2.GetScreenRect().Contains(Pos) && Is_ThemeImage2 && ThemeImage2.GetComponent<GUITexture>().color.a >= 0.5) ||
                (ThemeImage3.GetScreenRect().Contains(Pos) && Is_ThemeImage3 && ThemeImage3.GetComponent<GUITexture>().color.a >= 0.5f))
            {
                iTween.FadeTo(ThemeImage1.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
                iTween.FadeTo(ThemeImage2.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
                iTween.FadeTo(ThemeImage3.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Ttl_Camp.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));

                // The chosen theme's grid is activated and placed at the origin and the others are
                // deactivated. All three themes then share Theme1_LS1_In, which sets PageCount 7.
                if (ThemeCount == 1)
                {
                    Theme1Levels.gameObject.SetActive(true);
                    Theme1Levels.transform.position = new Vector3(0, 0, 0);

                    Theme2Levels.gameObject.SetActive(false);
                    Theme3Levels.gameObject.SetActive(false);
                    Theme1_LS1_In();
                }
                else if (ThemeCount == 2)
                {
                    Theme2Levels.gameObject.SetActive(true);
                    Theme2Levels.transform.position = new Vector3(0, 0, 0);

                    Theme1Levels.gameObject.SetActive(false);
                    Theme3Levels.gameObject.SetActive(false);
                    Theme1_LS1_In();
                }
                else if (ThemeCount == 3)
                {
                    Theme3Levels.gameObject.SetActive(true);
                    Theme3Levels.transform.position = new Vector3(0, 0, 0);

                    Theme2Levels.gameObject.SetActive(false);
                    Theme1Levels.gameObject.SetActive(false);
                    Theme1_LS1_In();
                }
                SoundManager.myScript.Sound_BtnNext.GetComponent<AudioSource>().Play();
            }

            // The image flags are left true rather than cleared, so for image taps only the
            // rectangle and alpha tests decide on the next release.
            Is_Btn_Next_TS = false;
            Is_ThemeImage1 = true;
            Is_ThemeImage2 = true;
            Is_ThemeImage3 = true;
            Btn_Next_TS.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        }

        // A tab tap on level selection returns to theme selection with that theme chosen and sets
        // PageCount back to 6.
        if (PageCount == 7)
        {

            if (Tab_Theme1_Down.GetScreenRect().Contains(Pos) && Is_Tab_Theme1_Down)
            {
                Theme1_SelIn();

                // Taps are counted per theme and persist while the scene lives. Taps 1 and 2 do
                // nothing, tap 3 opens the unlock pop-up and resets the count, and tap 6 opens it
                // again.
                LockTapCount++;
                if (LockTapCount == 3)
                {
                    print("Show UnLockPopup");
                    RewardNewBie.myScript.UlT1L_Popup_In();
                    LockTapCount = 0;
                }

                Theme1_LS1_Out();
                iTween.MoveTo(Ttl_Camp.gameObject, iTween.Hash("y", 0.49f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
                iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));

                    iTween.FadeTo(ThemeImage1.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear));

                    iTween.FadeTo(ThemeImage2.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    iTween.FadeTo(ThemeImage3.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
                PageCount = 6;
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }
            if (Tab_Theme2_Down.GetScreenRect().Contains(Pos) && Is_Tab_Theme2_Down)
            {
                Theme2_SelIn();

                LockTapCount2++;
                if (LockTapCount2 == 3)
                {
                    print("Show UnLockPopup");
                    RewardNewBie.myScript.UlT2L_Popup_In();
                    LockTapCount2 = 0;
                }

                Theme1_LS1_Out();
                iTween.MoveTo(Ttl_Camp.gameObject, iTween.Hash("y", 0.49f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
                iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));

                    iTween.FadeTo(ThemeImage1.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
                    iTween.FadeTo(ThemeImage2.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.3f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    iTween.FadeTo(ThemeImage3.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
                PageCount = 6;
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }
            if (Tab_Theme3_Down.GetScreenRect().Contains(Pos) && Is_Tab_Theme3_Down)
            {
                Theme3_SelIn();

                LockTapCount3++;
                if (LockTapCount3 == 3)
                {
                    print("Show UnLockPopup");
                    RewardNewBie.myScript.UlT3L_Popup_In();
                    LockTapCount3 = 0;
                }

                Theme1_LS1_Out();
                iTween.MoveTo(Ttl_Camp.gameObject, iTween.Hash("y", 0.49f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
                iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));

                    iTween.FadeTo(ThemeImage1.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    iTween.FadeTo(ThemeImage2.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    iTween.FadeTo(ThemeImage3.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
                PageCount = 6;
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            }

            Is_Tab_Theme1_Down = false;
            Is_Tab_Theme2_Down = false;
            Is_Tab_Theme3_Down = false;


            // Level picking on release needs the button rectangle, its press flag, the matching
            // ThemeCount, an active grid root, and no press on the unlock-all button.
            if (Camera_LS1.gameObject.activeInHierarchy && Camera_LS1.gameObject.activeInHierarchy)
            {
                for (int i = 0; i <= 19; i++)
                {
                    if (Levels_SL1[i].GetComponent<GUITexture>().GetScreenRect(Camera_LS1.GetComponent<Camera>()).Contains(Input.mousePosition - Camera_LS1.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)) && Is_Levels_SL1[i] && ThemeCount == 1 && Theme1Levels.activeInHierarchy && !Is_Btn_UnlckAllLevels)
                    {
                        // The marker and Level1Count move even for a locked level. Everything
                        // after depends on the unlocked count. For example, with Ul_Level1_Count 4
                        // a tap on level 5 (i = 4) only moves the marker, because 4 >= 5 fails.
                        Levels_Sel.gameObject.transform.parent = Levels_SL1[i].transform;
                        Levels_Sel.gameObject.transform.localPosition = new Vector3(0, 0, 50);
                        Level1Count = i + 1;
                        if (PlayerPrefs.GetInt(MyGameEnums.Ul_Level1_Count) >= (i + 1))
                        {
                            // More than 2 bullets are needed to continue. With enough bullets the
                            // level is saved and the store opens on the sniper tab as page 5.
                            // Otherwise the no-bullets pop-up opens instead.
                            if ( PlayerPrefs.GetInt(MyGameEnums.Total_Bullets) > 2 )
                            {
                                PlayerPrefs.SetInt(MyGameEnums.Selected_Level, Level1Count);
                                print("LevelCount : " + Level1Count);
                                ThemeSel_Out();
                                Theme1_LS1_Out();
                                iTween.FadeTo(Panel_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.linear));
                                Store_In();
                                PageCount = 5;

                                Upgrade_Snipers.myScript.Check_SniperToEquip();
                                Upgrade_Snipers.myScript.Snipers_Count = 0;
                                Upgrade_Snipers.myScript.Check_SniperPrice();
                                SniperPack_In();
                                SoundManager.myScript.Sound_BtnNext.GetComponent<AudioSource>().Play();
                            }
                            else
                            {
                                RewardNewBie.myScript.NoBullets_PopUp_On();
                            }

                        }
                    }
                    if (Levels_SL2[i].GetComponent<GUITexture>().GetScreenRect(Camera_LS1.GetComponent<Camera>()).Contains(Input.mousePosition - Camera_LS1.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)) && Is_Levels_SL1[i] && ThemeCount == 2 && Theme2Levels.activeInHierarchy && !Is_Btn_UnlckAllLevels)
                    {
                        Levels_Sel.gameObject.transform.parent = Levels_SL2[i].transform;
                        Levels_Sel.gameObject.transform.localPosition = new Vector3(0, 0, 50);
                        Level1Count = i + 1;
                        if (PlayerPrefs.GetInt(MyGameEnums.Ul_Level2_Count) >= (i + 1))
                        {
                            if ( PlayerPrefs.GetInt(MyGameEnums.Total_Bullets) > 2)
                            {
                                PlayerPrefs.SetInt(MyGameEnums.Selected_Level, Level1Count);
                                print("LevelCount : " + Level1Count);
                                ThemeSel_Out();
                                Theme1_LS1_Out();
                                iTween.FadeTo(Panel_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.linear));
                                Store_In();
                                PageCount = 5;

                                Upgrade_Snipers.myScript.Check_SniperToEquip();
                                Upgrade_Snipers.myScript.Snipers_Count = 0;
                                Upgrade_Snipers.myScript.Check_SniperPrice();
                                SniperPack_In();
                                SoundManager.myScript.Sound_BtnNext.GetComponent<AudioSource>().Play();
                            }
                            else
                            {
                                RewardNewBie.myScript.NoBullets_PopUp_On();
                            }

                        }
                    }
                    if (Levels_SL3[i].GetComponent<GUITexture>().GetScreenRect(Camera_LS1.GetComponent<Camera>()).Contains(Input.mousePosition - Camera_LS1.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)) && Is_Levels_SL1[i] && ThemeCount == 3 && Theme3Levels.activeInHierarchy && !Is_Btn_UnlckAllLevels)
                    {
                        Levels_Sel.gameObject.transform.parent = Levels_SL3[i].transform;
                        Levels_Sel.gameObject.transform.localPosition = new Vector3(0, 0, 50);
                        Level1Count = i + 1;
                        if (PlayerPrefs.GetInt(MyGameEnums.Ul_Level3_Count) >= (i + 1))
                        {
                            if ( PlayerPrefs.GetInt(MyGameEnums.Total_Bullets) > 2)
                            {
                                PlayerPrefs.SetInt(MyGameEnums.Selected_Level, Level1Count);
                                print("LevelCount : " + Level1Count);
                                ThemeSel_Out();
                                Theme1_LS1_Out();
                                iTween.FadeTo(Panel_Store.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.linear));
                                Store_In();
                                PageCount = 5;

                                Upgrade_Snipers.myScript.Check_SniperToEquip();
                                Upgrade_Snipers.myScript.Snipers_Count = 0;
                                Upgrade_Snipers.myScript.Check_SniperPrice();
                                SniperPack_In();
                                SoundManager.myScript.Sound_BtnNext.GetComponent<AudioSource>().Play();
                            }
                            else
                            {
                                RewardNewBie.myScript.NoBullets_PopUp_On();
                            }

                        }
                    }
                    // The flag for index i is cleared in the same pass, so every grid flag is
                    // reset after a release on level selection.
                    Is_Levels_SL1[i] = false;
                }
            }
            if (Btn_Play_LS1.GetScreenRect().Contains(Pos) && Is_Btn_Play_LS1)
            {
            }
            Is_Btn_Play_LS1 = false;
        }
        // The currency panels jump straight to the cash or bullion tab content. They do not change
        // PageCount.
        if (Panel_Money.GetScreenRect().Contains(Pos) && Is_Btn_PanelMoney)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            CashPack_In();
            print("Money Panel");
        }
        if (Panel_Gold.GetScreenRect().Contains(Pos) && Is_Btn_PanelGold)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
            BullionPackFast_In();
            print("Money Panel");
        }
        Panel_Money.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Panel_Gold.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Is_Btn_PanelMoney = false;
        Is_Btn_PanelGold = false;


        // The loading page comes from the theme and the level's parity: theme 1 uses 0 for odd
        // levels and 1 for even, theme 2 uses 2 and 3, and theme 3 uses 4 and 5. For example,
        // theme 2, level 4 gives page 3 and saves Selected_Level 4.
        if (Btn_PlayGame.GetScreenRect().Contains(Pos) && Is_Btn_PlayGame)
        {
            if (ThemeCount == 1)
            {

                // Level1Count is 0 only when no code path set it since the scene loaded, as on the
                // CameFrom 4 and 5 entry routes. In that case the saved Selected_Level is used and
                // left unchanged.
                if (Level1Count == 0)
                {
                    if (PlayerPrefs.GetInt(MyGameEnums.Selected_Level) % 2 == 0)
                    {
                        LoadingScreenManager.LoadingPage = 1;
                    }
                    else
                    {
                        LoadingScreenManager.LoadingPage = 0;
                    }
                }
                else if (Level1Count % 2 == 0)
                {
                    LoadingScreenManager.LoadingPage = 1;
                    PlayerPrefs.SetInt(MyGameEnums.Selected_Level, Level1Count);
                }
                else
                {
                    LoadingScreenManager.LoadingPage = 0;
                    PlayerPrefs.SetInt(MyGameEnums.Selected_Level, Level1Count);
                }

                // Loading_RS.levelName names the scene the loading scene presumably continues to.
                // Every level of a theme uses the same name, with LoadingPage and Selected_Level
                // carrying the rest.
                Loading_RS.levelName = "Theme1_1";
            }
            else if (ThemeCount == 2)
            {
                
                if (Level1Count == 0)
                {
                    if (PlayerPrefs.GetInt(MyGameEnums.Selected_Level) % 2 == 0)
                    {
                        LoadingScreenManager.LoadingPage = 3;
                    }
                    else
                    {
                        LoadingScreenManager.LoadingPage = 2;
                    }
                }
                else if (Level1Count % 2 == 0)
                {
                    LoadingScreenManager.LoadingPage = 3;
                    PlayerPrefs.SetInt(MyGameEnums.Selected_Level, Level1Count);
                }
                else
                {

                    LoadingScreenManager.LoadingPage = 2;
                    PlayerPrefs.SetInt(MyGameEnums.Selected_Level, Level1Count);
                }

                Loading_RS.levelName = "Theme2_1";
            }
            else if (ThemeCount == 3)
            {
               
                if (Level1Count == 0)
                {
                    if (PlayerPrefs.GetInt(MyGameEnums.Selected_Level) % 2 == 0)
                    {
                        LoadingScreenManager.LoadingPage = 5;
                    }
                    else
                    {
                        LoadingScreenManager.LoadingPage = 4;
                    }
                }
                else if (Level1Count % 2 == 0)
                {
                    LoadingScreenManager.LoadingPage = 5;
                    PlayerPrefs.SetInt(MyGameEnums.Selected_Level, Level1Count);
                }
                else
                {

                    LoadingScreenManager.LoadingPage = 4;
                    PlayerPrefs.SetInt(MyGameEnums.Selected_Level, Level1Count);
                }

                Loading_RS.levelName = "Theme3_1";
            }


            SoundManager.myScript.Sound_BtnNext.GetComponent<AudioSource>().Play();
            // Loading by name needs "Loading_T1" in the build's scene list. The flag below is set
            // after the scene load has been requested.
            Application.LoadLevel("Loading_T1");
            Is_Btn_Play_LS1 = true;
        }

        // These clear last so the level grid check above could still see the unlock-all flag
        // during this release.
        Is_Btn_UnlckAllLevels = false;
        Is_Btn_PlayGame = false;
        Btn_PlayGame.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }
    #endregion

    #region Tweens
    void EXit_PopUp_In()
    {
        // Page 0 blocks main-menu presses. The buttons become usable once their fade reaches the
        // 0.5 alpha that ButtonEventUp checks, and the black backdrop stops at 0.45.
        PageCount = 0;

        iTween.FadeTo(Btn_FeedBack.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_PlayOn.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_ExitGame.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Exit.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(BlackPng_Exit.gameObject, iTween.Hash("alpha", 0.45, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));

    }
    void EXit_PopUp_Out()
    {
        // Closing always returns to page 1, the main menu, the only page from which the pop-up is
        // opened.
        PageCount = 1;

        iTween.FadeTo(Btn_FeedBack.gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_PlayOn.gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_ExitGame.gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Exit.gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(BlackPng_Exit.gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));

    }
    void HelpIn()
    {
        // The 3D menu camera turns to y 270, the same angle used by the store and theme pages.
        // Help_Out does not set the page, because its callers go on to call Set_In.
        PageCount = 8;
        iTween.RotateTo(Camera_Menu3D.gameObject, iTween.Hash("y", 270f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Help.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Ttl_Help.gameObject, iTween.Hash("y", 0.73f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
    }
    void Help_Out()
    {
        iTween.FadeTo(Panel_Help.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Ttl_Help.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
    }

    public void OnAchClick(){
        // Public entry points, presumably for UI callbacks, that open the plugin's achievements
        // and leaderboard views directly.
        PluginManager.Instance.ShowAcheivments();
    }
    public void OnLeaderClick(){
        PluginManager.Instance.ShowLeaderboard();
    }


    void Menu_In()
    {
        // Menu_In also resets Level1Count to 1. The staggered delays, 0.2 to 1.7 s, bring the
        // widgets in one after another, and the camera turns back to y 0 only after 1.5 s.
        PageCount = 1;
        Level1Count = 1;
        GplusButt.SetActive(true);
        LeaderButt.SetActive(true);
        AchButt.SetActive(true);
        iTween.FadeTo(Ttl_The.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Ttl_Mission.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Ttl_Scope.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Ttl_Line.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.6, "easetype", iTween.EaseType.linear));

        iTween.RotateTo(Camera_Menu3D.gameObject, iTween.Hash("y", 0, "time", 0.5f, "delay", 1.5f, "easetype", iTween.EaseType.linear));


        iTween.MoveTo(Gun_Menu.gameObject, iTween.Hash("y", -0.67f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
       
        iTween.MoveTo(Btn_Play.gameObject, iTween.Hash("x", 0.8f,"y", 0.13f, "time", 0.5f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Shade.gameObject, iTween.Hash("x", 0f,  "time", 0.5f, "islocal", true, "delay", 1.3f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Set.gameObject, iTween.Hash("x", 0f, "time", 0.5f, "islocal", true, "delay", 1.3f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Store.gameObject, iTween.Hash("x", 0f, "time", 0.5f, "islocal", true, "delay", 1.5f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x", -0.001f, "time", 0.5f, "islocal", true, "delay", 1.7f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_DailyBonus.gameObject, iTween.Hash("x", 0.02f,"y", 0.7f, "time", 0.5f, "islocal", true, "delay", 1.7f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Share.gameObject, iTween.Hash("x", 0.12f, "y", 0.7f, "time", 0.5f, "islocal", true, "delay", 1.7f, "easetype", iTween.EaseType.easeOutSine));
        // The settings back and more-games buttons go off screen at y 1.5, so they cannot be hit
        // on the menu.
        iTween.MoveTo(Btn_Back_Set.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Mg_Set.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
    }

    void Menu_Out()
    {
        // Sliding the buttons to -1.5 takes them off screen, which also stops their rectangles
        // from matching presses on later pages.
        GplusButt.SetActive(false);
        LeaderButt.SetActive(false);
        AchButt.SetActive(false);
        Debug.LogError(MainBg.color);
        iTween.FadeTo(Ttl_The.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Ttl_Mission.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Ttl_Scope.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Ttl_Line.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(Btn_Shade.gameObject, iTween.Hash("x", -0.16f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Play.gameObject, iTween.Hash("x", -1.5f,"y",-1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Set.gameObject, iTween.Hash("x", -1.5f,  "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Store.gameObject, iTween.Hash("x", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_DailyBonus.gameObject, iTween.Hash("x", -0.02f,"y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Share.gameObject, iTween.Hash("x", -0.12f, "y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
    }
    void Set_In()
    {
        // Set_In sets page 2 and turns the camera back to y 0, which undoes the 270 angle used by
        // help. The privacy button waits for DEE 0.5 s later.
        PageCount = 2;
     
        iTween.FadeTo(Panel_Set.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.3f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Gun_Menu.gameObject, iTween.Hash("y", 0.2f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
        iTween.RotateTo(Camera_Menu3D.gameObject, iTween.Hash("y", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Ttl_Set.gameObject, iTween.Hash("y", 0.54f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Promo.gameObject, iTween.Hash("x", 0.47f, "y", 0.39f, "time", 0.5f, "islocal", true, "delay", 0.4f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Music.gameObject, iTween.Hash("x", 0.47f, "y", 0.3f, "time", 0.5f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Sound.gameObject, iTween.Hash("x", 0.47f, "y", 0.21f, "time", 0.5f, "islocal", true, "delay", 0.6f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Help.gameObject, iTween.Hash("x", 0.47f, "y", 0.12f, "time", 0.5f, "islocal", true, "delay", 0.7f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Credits.gameObject, iTween.Hash("x", 0.47f, "y", 0.031f, "time", 0.5f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Back_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Mg_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.9f, "easetype", iTween.EaseType.easeOutSine));


        Invoke("DEE", 0.5f);
    }
    void DEE()
    {        
        PrivacyPolicyObj.SetActive(true);
    }
    void Set_Out()
    {
        // Set_Out fades the panel in 0.2 s and hides the privacy button at once. It leaves
        // PageCount to whatever page is opened next.
        iTween.FadeTo(Panel_Set.gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Ttl_Set.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Promo.gameObject, iTween.Hash("x", -1.5f, "y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Music.gameObject, iTween.Hash("x", 1.5f, "y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Sound.gameObject, iTween.Hash("x", -1.5f, "y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Help.gameObject, iTween.Hash("x", 1.5f, "y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Credits.gameObject, iTween.Hash("x", -1.5f, "y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        PrivacyPolicyObj.SetActive(false);
    }
    void Credits_In()
    {
        // The credits camera is enabled together with the fades, and Credits_Out disables it again
        // immediately.
        PageCount = 3;
        Camera_Cr.gameObject.SetActive(true);
        iTween.FadeTo(Panel_Cr.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ScrollBar_Cr.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));

    }
    void Credits_Out()
    {
        Camera_Cr.gameObject.SetActive(false);
        iTween.FadeTo(Panel_Cr.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ScrollBar_Cr.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.linear));

    }

    void DailyBonus_In()
    {
        // The panel is activated and filled before it slides to local zero over 1 s.
        _DailyBonusUI.SetActive(true);
        _DailyBonusUI.GetComponent<DailyBonusUIHandler>().setDataBasedOnSelected();
        iTween.MoveTo(_DailyBonusUI, iTween.Hash("position", Vector3.zero, "time", 1, "islocal", true, "easetype", iTween.EaseType.easeOutQuart));
    }

    public void DailyBonus_Out()
    {
        // Marks the bonus claimed, slides the panel off to x -1500 and restores the menu. It then
        // adds that day's reward to the stored totals. For example, day 4 turns 300 cash and 5
        // gold into 1050 and 30. A day count outside 1 to 7 adds nothing, though all three values
        // are still written back.
        PlayerPrefs.SetInt(DailyBonusScript._dailyBonusClaimed, 1);
        iTween.MoveTo(_DailyBonusUI, iTween.Hash("position", new Vector3(-1500, 0, 0), "time", 1, "islocal", true, "easetype", iTween.EaseType.easeOutQuart));
        Menu_In();
        

        int Days = PlayerPrefs.GetInt(DailyBonusScript._dailyBonusDaysCount);
        int cash = PlayerPrefs.GetInt(MyGameEnums.Total_Cash);
        int gold = PlayerPrefs.GetInt(MyGameEnums.Total_Gold);
        int Bullets = PlayerPrefs.GetInt(MyGameEnums.Total_Bullets);

        if (Days == 1)
        {
            cash += 100;
        }
        else if (Days == 2)
        {
            cash += 250;
        }
        else if (Days == 3)
        {
            cash += 250;
            gold += 10;
        }
        else if (Days == 4)
        {
            cash += 750;
            gold += 25;
        }
        else if (Days == 5)
        {
            cash += 1000;
            gold += 50;
        }
        else if (Days == 6)
        {
            cash += 1250;
            gold += 75;
        }
        else if (Days == 7)
        {
            cash += 1500;
            gold += 100;
            Bullets += 50;
        }

        PlayerPrefs.SetInt(MyGameEnums.Total_Cash, cash);
        PlayerPrefs.SetInt(MyGameEnums.Total_Gold, gold);
        PlayerPrefs.SetInt(MyGameEnums.Total_Bullets, Bullets);
        // Refreshes the cached totals and texts after the new values are stored.
        Get_Prefs();
    }
    public void DAilyBonusCloseClick()
    {
        // Closing without claiming slides the panel away and restores the menu. No claim flag is
        // set and no reward is given.
        iTween.MoveTo(_DailyBonusUI, iTween.Hash("position", new Vector3(-1500, 0, 0), "time", 1, "islocal", true, "easetype", iTween.EaseType.easeOutQuart));
        Menu_In();
    }

    void Store_In()
    {
        // Shared store chrome only: title, camera turn, back button and currency panels. Callers
        // choose the tab and set PageCount.
        iTween.MoveTo(Ttl_Store.gameObject, iTween.Hash("y", 0.675f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
        iTween.RotateTo(Camera_Menu3D.gameObject, iTween.Hash("y", 270f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Btn_Back_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeOutSine));

        iTween.MoveTo(Panel_Money.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.4f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Panel_Gold.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Text_Gold.gameObject, iTween.Hash("y", 0.93f, "time", 0.5f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Text_Money.gameObject, iTween.Hash("y", 0.93f, "time", 0.5f, "islocal", true, "delay", 0.6f, "easetype", iTween.EaseType.easeOutSine));

        Upgrade_Bullions.Instance.AssignInappValues();
    }
    
    void BullionsPack_In()
    {
        // The slow entry used by the main-menu store button. The tab fades are staggered from 0.6
        // to 1 s, and the items appear at 1.1 s so they follow the menu slide-out.
        SniperPack_Out();
        CashPack_Out();
        LogisticsPack_Out();
        Armour_Out();
        iTween.FadeTo(Tab_Sniper1_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.6f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.8f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.9f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.linear));

        for (int i = 0; i <= 5; i++)
        {
            iTween.FadeTo(Bullions_Obj[i].gameObject, iTween.Hash("alpha", 0.6f, "time", 0.5f, "delay", 1.1f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Bullions_Btn_Obj[i].gameObject, iTween.Hash("alpha", 0.6f, "time", 0.5f, "delay", 1.1f, "easetype", iTween.EaseType.linear));

            // The six price labels form two rows of three. Each one snaps after a 1.2 s delay,
            // because a move time of 0 has no animation.
            if (i <= 2)
            {
                iTween.MoveTo(Cost_Btn[i].gameObject, iTween.Hash("y", 0.46f, "time", 0f, "islocal", true, "delay", 1.2f, "easetype", iTween.EaseType.easeOutSine));
            }
            else
            {
                iTween.MoveTo(Cost_Btn[i].gameObject, iTween.Hash("y", 0.1f, "time", 0f, "islocal", true, "delay", 1.2f, "easetype", iTween.EaseType.easeOutSine));
            }
        }
        Btn_Video1.gameObject.SetActive(false);
        Btn_Video2.gameObject.SetActive(true);
    }
    void BullionsPack_Out()
    {
        // Fades out the bullion items and sends every price label off to y -1.5.
        for (int i = 0; i <= 5; i++)
        {
            iTween.FadeTo(Bullions_Obj[i].gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Bullions_Btn_Obj[i].gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.linear));

            iTween.MoveTo(Cost_Btn[i].gameObject, iTween.Hash("y", -1.5f, "time", 0f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        }
    }


    public void BullionPackFast_In()
    {
        // The quick bullion entry used by the tab and the gold panel. The tabs switch instantly
        // and the items fade in after only 0.2 s.
        SniperPack_Out();
        Armour_Out();
        CashPack_Out();
        LogisticsPack_Out();
        iTween.FadeTo(Tab_Sniper1_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Tab_Sniper1_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        for (int i = 0; i <= 5; i++)
        {
            iTween.FadeTo(Bullions_Obj[i].gameObject, iTween.Hash("alpha", 0.6f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Bullions_Btn_Obj[i].gameObject, iTween.Hash("alpha", 0.6f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
         
            if (i <= 2)
            {
                iTween.MoveTo(Cost_Btn[i].gameObject, iTween.Hash("y", 0.46f, "time", 0f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
            }
            else
            {
                iTween.MoveTo(Cost_Btn[i].gameObject, iTween.Hash("y", 0.1f, "time", 0f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
            }
        }
        Btn_Video1.gameObject.SetActive(false);
        Btn_Video2.gameObject.SetActive(true);
    }

    void CashPack_In()
    {
        // Every tab entry first hides the other four tabs' content. SniperPack_Out and Armour_Out
        // inside it also reset those upgrade indices to 0.
        SniperPack_Out();
        BullionsPack_Out();
        Armour_Out();
        LogisticsPack_Out();
        iTween.FadeTo(Tab_Sniper1_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Tab_Sniper1_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        for (int i = 0; i <= 5; i++)
        {
            iTween.FadeTo(CashPacks[i].gameObject, iTween.Hash("alpha", 0.6f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(CashPacksBuy[i].gameObject, iTween.Hash("alpha", 0.6f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        }

        Btn_Video1.gameObject.SetActive(true);
        Btn_Video2.gameObject.SetActive(false);
    }

    void CashPack_Out()
    {
        // Fades out the cash packs and their buy buttons.
        for (int i = 0; i <= 5; i++)
        {
            iTween.FadeTo(CashPacks[i].gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(CashPacksBuy[i].gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        }
    }

    void LogisticsPack_In()
    {
        // Counts are read from PlayerPrefs each time the tab opens, so a value changed elsewhere
        // shows on the next visit.
        Text_Bullets.text = "" + PlayerPrefs.GetInt(MyGameEnums.Total_Bullets);
        Text_HealthPacks.text = "" + PlayerPrefs.GetInt(MyGameEnums.Total_HealthPacks);

        SniperPack_Out();
        BullionsPack_Out();
        CashPack_Out();
        Armour_Out();
        iTween.FadeTo(Tab_Sniper1_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));


        iTween.FadeTo(Tab_Sniper1_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Panel_Bars.gameObject, iTween.Hash("alpha", 0.125f, "time", 0f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Bullets.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_HealthPacks.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Text_Bullets.gameObject, iTween.Hash("alpha", 1f, "time", 0f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Text_HealthPacks.gameObject, iTween.Hash("alpha", 1f, "time", 0f, "delay", 0.1f, "easetype", iTween.EaseType.linear));

        for (int i = 0; i <= 5; i++)
        {
            iTween.FadeTo(Logistics[i].gameObject, iTween.Hash("alpha", 0.6f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(LogisticsBuy[i].gameObject, iTween.Hash("alpha", 0.6f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        }

        Btn_Video1.gameObject.SetActive(true);
        Btn_Video2.gameObject.SetActive(false);
    }
    void LogisticsPack_Out()
    {
        // Zero-time fades hide the logistics panels and texts at once.
        iTween.FadeTo(Panel_Bars.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Bullets.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_HealthPacks.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Text_Bullets.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Text_HealthPacks.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        for (int i = 0; i <= 5; i++)
        {
            iTween.FadeTo(Logistics[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(LogisticsBuy[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        }
    }



    void SniperPack_In()
    {
        BullionsPack_Out();
        CashPack_Out();
        LogisticsPack_Out();
        Armour_Out();

        // The shown sniper resets to index 0 on both this side and Upgrade_Snipers. SniperGunsShow
        // runs through a zero-delay Invoke instead of a direct call.
        Sniper_Count = 0;
        Upgrade_Snipers.myScript.Snipers_Count = 0;
        Upgrade_Snipers.myScript.Check_SniperPrice();
     
        Invoke("SniperGunsShow", 0f);

        iTween.FadeTo(Tab_Sniper1_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Tab_Sniper1_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Scroller.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Scroll_Bar.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Upgrade.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(GunDetails[0].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(GunNames[0].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));

        // The buy and unlock-all-guns buttons slide in. The thumbnail camera turns on 0.2 s later
        // through SniperCamera_On.
        iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("y", 0.17f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_UnlckAllGuns.gameObject, iTween.Hash("y", 0.09f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));

        // Only the first sniper's highlight starts visible, matching the index reset above.
        for (int i = 0; i <= 9; i++)
        {
            if (i == 0)
            {
                iTween.FadeTo(SniperGunsSel[i].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
            }
            else
            {
                iTween.FadeTo(SniperGunsSel[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
            }
        }

        Invoke("SniperCamera_On", 0.2f);

        Btn_Video1.gameObject.SetActive(true);
        Btn_Video2.gameObject.SetActive(false);
    }
    
    void SniperPack_Out()
    {

        // Leaving the sniper tab also resets the index and price, so every return starts at sniper
        // 0.
        Upgrade_Snipers.myScript.Snipers_Count = 0;
        Upgrade_Snipers.myScript.Check_SniperPrice();

        iTween.FadeTo(Scroller.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Scroll_Bar.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Upgrade.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Cash_Sniper.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Text_SniperPrice.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_PlayGame.gameObject, iTween.Hash("y", -1.5f, "time", 0.2f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_UnlckAllGuns.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));

        // All ten models are deactivated and the camera is turned off at once, ending the
        // thumbnail hit tests.
        for (int i = 0; i <= 9; i++)
        {
            iTween.FadeTo(GunDetails[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(GunNames[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
            Snipers[i].gameObject.SetActive(false);
        }
        Camera_Sniper.gameObject.SetActive(false);
    }
    void SniperCamera_On()
    {
        Camera_Sniper.gameObject.SetActive(true);
    }
    void SniperDetails_Check()
    {
        for (int i = 0; i <= 9; i++)
        {
            // Acts only for a thumbnail that was both pressed and released on and that is not
            // already shown. For example, with sniper 0 shown, a tap on thumbnail 3 sets the index
            // to 3, prices it, shows model 3 and highlights it. Tapping 3 again does nothing.
            if (SniperGuns[i].GetComponent<GUITexture>().GetScreenRect(Camera_Sniper.GetComponent<Camera>()).Contains(Input.mousePosition - Camera_Sniper.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)) && Is_Snipers_Sel[i] && Sniper_Count != i)
            {
                Sniper_Count = i;
                Upgrade_Snipers.myScript.Snipers_Count = i;
                Upgrade_Snipers.myScript.Check_SniperPrice();
                SniperGunsShow();
                for (int j = 0; j <= 9; j++)
                {

                    if (i != j)
                    {
                        iTween.FadeTo(SniperGunsSel[j].gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(GunDetails[j].gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(GunNames[j].gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    }                      
                    else                     
                    {                        
                        iTween.FadeTo(SniperGunsSel[i].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(GunDetails[i].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(GunNames[i].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    }
                }
            }
        }
    }

    void SniperGunsShow()
    {   
        for (int i = 0; i <= 9; i++)
        {
            if (i == Sniper_Count)
            {
                Snipers[Sniper_Count].gameObject.SetActive(true);
                // The parent's rotation resets to zero so the newly shown model starts in its
                // default orientation.
                Sniper_Obj.transform.localEulerAngles = new Vector3(0, 0, 0);
            }           
            else             
            {               
                Snipers[i].gameObject.SetActive(false);     
            }
        }      
    }

    void ArmourDetails_Check()
    {
        for (int i = 0; i <= 5; i++)
        {
            // No already-selected guard exists here, so tapping the current armour again reruns
            // the price check and the fades.
            if (Armours[i].GetComponent<GUITexture>().GetScreenRect(Camera_Armour.GetComponent<Camera>()).Contains(Input.mousePosition - Camera_Armour.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)) && Is_Armour_Sel[i])
            {
                Upgrade_Armour.myScript.Armour_Count = i;
                Upgrade_Armour.myScript.Check_ArmourPrice();
                for (int j = 0; j <= 5; j++)
                {

                    if (i != j)
                    {
                        iTween.FadeTo(ArmourSel[j].gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(ArmourDef[j].gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(ArmourNames[j].gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(ArmourDur[j].gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(ArmourImage[j].gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    }
                    else
                    {
                        iTween.FadeTo(ArmourSel[i].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(ArmourDef[i].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(ArmourNames[i].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(ArmourDur[i].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                        iTween.FadeTo(ArmourImage[i].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
                    }
                }
            }
        }
    }
  
    void Armour_In()
    {
        SniperPack_Out();
        BullionsPack_Out();
        CashPack_Out();
        LogisticsPack_Out();
        // Armour entry starts at index 0 and prices it before the first armour's panels fade in.
        // The camera follows after 0.2 s.
        Upgrade_Armour.myScript.Armour_Count = 0;
        Upgrade_Armour.myScript.Check_ArmourPrice();

        iTween.FadeTo(Tab_Sniper1_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Tab_Sniper1_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Scroller_Armour.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Scroll_Bar_Armour.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Upgrade_Armour.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ArmourDur[0].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ArmourDef[0].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ArmourNames[0].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ArmourImage[0].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(Panel_Cash_Armour.gameObject, iTween.Hash("y", 0.11f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Fix_Armour.gameObject, iTween.Hash("y", 0.11f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Buy_Armour.gameObject, iTween.Hash("y", 0.11f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Text_ArmourPrice.gameObject, iTween.Hash("y", 0.14f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));


        for (int i = 0; i <= 5; i++)
        {
            if (i == 0)
            {
                iTween.FadeTo(ArmourSel[i].gameObject, iTween.Hash("alpha", 0.5f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
            }
            else
            {
                iTween.FadeTo(ArmourSel[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
            }
        }
   
        Invoke("ArmourCameraOn", 0.2f);
    }
    void ArmourCameraOn()
    {
        Camera_Armour.gameObject.SetActive(true);
    }
    void Armour_Out()
    {
        // Every exit resets the armour index to 0, and the armour camera is disabled at the end so
        // its thumbnails stop matching presses.
        Upgrade_Armour.myScript.Armour_Count = 0;
        Upgrade_Armour.myScript.Check_ArmourPrice();

        iTween.FadeTo(Scroller_Armour.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Scroll_Bar_Armour.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Upgrade_Armour.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ArmourDur[0].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ArmourDef[0].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ArmourNames[0].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ArmourImage[0].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(Panel_Cash_Armour.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Fix_Armour.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Buy_Armour.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Text_ArmourPrice.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));


        for (int i = 0; i <= 5; i++)
        {
            iTween.FadeTo(ArmourDur[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(ArmourDef[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(ArmourNames[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(ArmourImage[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));       
            iTween.FadeTo(ArmourSel[i].gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));

        }
        Camera_Armour.gameObject.SetActive(false);

    }




     void Store_Out()
    {
        // Hides every tab, the tab strips, the chrome and both video buttons. It does not change
        // PageCount, which the caller's next page sets.
        SniperPack_Out();
        BullionsPack_Out();
        CashPack_Out();
        LogisticsPack_Out();
        Armour_Out();

        iTween.FadeTo(Tab_Sniper1_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Tab_Sniper1_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Armour2_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Logistics3_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Cash4_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Bullion5_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Scroller.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Scroll_Bar.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Upgrade.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(Ttl_Store.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Back_Set.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));

        iTween.FadeTo(Panel_Store.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        
        iTween.MoveTo(Panel_Money.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Panel_Gold.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Text_Gold.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Text_Money.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));

        Btn_Video1.gameObject.SetActive(false);
        Btn_Video2.gameObject.SetActive(false);
    }



   void ThemeSel_In()
   {
        // Each entry to theme selection increments the static counter. At counts 3, 6, 9 and so on
        // the unlock pop-up is scheduled 2 s later. The theme is reset to 1 and saved, all grids
        // are deactivated, and the marker goes back to level 1 of theme 1.
        PageCount = 6;
        LevelSelectionCount++;
        LeaderButt.SetActive(false);
        AchButt.SetActive(false);
        if (LevelSelectionCount % 3 == 0)
            Invoke("CallUnlockAllLevelsPopUp", 2f);

        ThemeCount = 1;
       PlayerPrefs.SetInt(MyGameEnums.Selected_Theme, ThemeCount);

        Theme1Levels.gameObject.SetActive(false);
       Theme2Levels.gameObject.SetActive(false);
       Theme3Levels.gameObject.SetActive(false);

       Levels_Sel.gameObject.transform.parent = Levels_SL1[0].transform;
       Levels_Sel.gameObject.transform.localPosition = new Vector3(0, 0, 50);
       Level1Count = 1;

       iTween.RotateTo(Camera_Menu3D.gameObject, iTween.Hash("y", 270f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));

       iTween.MoveTo(Ttl_Camp.gameObject, iTween.Hash("y", 0.49f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
       iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));

       iTween.FadeTo(Panel_Theme.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        
            iTween.FadeTo(ThemeImage1.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.linear));
      
            iTween.FadeTo(ThemeImage2.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));

            iTween.FadeTo(ThemeImage3.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        

        iTween.FadeTo(Tab_Theme1_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Tab_Theme1_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme2_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0.3f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme3_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0.4f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(Btn_Back_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Mg_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.9f, "easetype", iTween.EaseType.easeOutSine));

    }
    public void CallUnlockAllLevelsPopUp()
    {
        // Only while Total_UlLevels is below 3. Without a server discount, the unlock pop-up opens
        // unless the discount pop-up is already showing. With a discount, the discount pop-up
        // opens if any of the ten sniper unlock flags reads "false". A missing key reads as an
        // empty string and does not count.
        if (PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels) < 3 && !ServerDataHandler.Instance.CommonData.Discount.isAvailable && !DiscountPopUp.activeInHierarchy)
            UnlockAllLevelsPopUp.SetActive(true);
        if (PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels) < 3 && ServerDataHandler.Instance.CommonData.Discount.isAvailable)
        {
            for (int i = 0; i <= 9; i++)
            {
                if (PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[i]) == "false")
                    DiscountPopUp.SetActive(true);
            }
        }
    }
    void ThemeSel_Out()
    {
        // Removes the theme page, the back and more-games buttons and the unlock-all button.
        // PageCount is set by the page that follows.
        iTween.MoveTo(Ttl_Camp.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.FadeTo(Panel_Theme.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ThemeImage1.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ThemeImage2.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(ThemeImage3.gameObject, iTween.Hash("alpha", 0f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme1_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme1_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme2_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme3_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(Btn_Back_Set.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Mg_Set.gameObject, iTween.Hash("y", 1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine)); 
        iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.FadeTo(Lock.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
    }
  
    void Theme1_LS1_In()
    {
        // The level page entry shared by all three themes. It sets PageCount 7, resets Level1Count
        // to 1, and enables the grid camera after 0.2 s.
        LeaderButt.SetActive(false);
        AchButt.SetActive(false);
        PageCount = 7;
        Level1Count = 1;

        iTween.MoveTo(Ttl_Missions_LS1.gameObject, iTween.Hash("y", 0.53f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.FadeTo(Scroll_Bar_LS1.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Scroller_LS1.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        Invoke("CameraMissions_LS1_On", 0.2f);

    }
    void Theme1_SelIn()
    {
        LeaderButt.SetActive(false);
        AchButt.SetActive(false);
        // Puts the marker on the first level of grid 1, switches the tab visuals to theme 1 and
        // saves the theme. Grid roots are left for the caller to activate.
        Levels_Sel.gameObject.transform.parent = Levels_SL1[0].transform;
        Levels_Sel.gameObject.transform.localPosition = new Vector3(0, 0, 50);
        iTween.FadeTo(Tab_Theme1_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Tab_Theme1_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme2_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme3_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Lock.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        ThemeCount = 1;
        PlayerPrefs.SetInt(MyGameEnums.Selected_Theme, ThemeCount);

    }
    void Theme2_SelIn()
    {
        LeaderButt.SetActive(false);
        AchButt.SetActive(false);
        // The same as Theme1_SelIn for grid 2 and theme 2.
        Levels_Sel.gameObject.transform.parent = Levels_SL2[0].transform;
        Levels_Sel.gameObject.transform.localPosition = new Vector3(0, 0, 50);
        iTween.FadeTo(Tab_Theme1_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme2_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Tab_Theme1_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme2_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme3_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Lock.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        ThemeCount = 2;
        PlayerPrefs.SetInt(MyGameEnums.Selected_Theme, ThemeCount);

    }
    void Theme3_SelIn()
    {
        LeaderButt.SetActive(false);
        AchButt.SetActive(false);
        // The same for grid 3 and theme 3. This variant also slides the unlock-all-levels button
        // into view.
        Levels_Sel.gameObject.transform.parent = Levels_SL3[0].transform;
        Levels_Sel.gameObject.transform.localPosition = new Vector3(0, 0, 50);
        iTween.FadeTo(Tab_Theme1_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme3_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Tab_Theme1_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme2_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Tab_Theme3_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Lock.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));

        ThemeCount = 3;
        PlayerPrefs.SetInt(MyGameEnums.Selected_Theme, ThemeCount);

    }
    void LevelSel_Dir()
    {
        // Used only when the scene opens straight into level selection. It brings in the back and
        // more-games buttons without Menu_In, then may schedule the rating prompt.
        iTween.MoveTo(Btn_Shade.gameObject, iTween.Hash("x", -0.16f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Back_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Mg_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.9f, "easetype", iTween.EaseType.easeOutSine));
        iTween.FadeTo(Panel_Theme.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));

        CheckRate();

    }





    void CameraMissions_LS1_On()
    {
        // Delayed so the level grid camera turns on after the page's tweens have started.
        Camera_LS1.gameObject.SetActive(true);
    }

    void Theme1_LS1_Out()
    {
        iTween.FadeTo(Lock.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
        // Grids are parked at (100, 100, 100) rather than deactivated. The code that reopens the
        // page moves the chosen one back to the origin and deactivates the others.
        Theme1Levels.transform.position = new Vector3(100, 100, 100);
        Theme2Levels.transform.position = new Vector3(100, 100, 100);
        Theme3Levels.transform.position = new Vector3(100, 100, 100);
        iTween.MoveTo(Ttl_Missions_LS1.gameObject, iTween.Hash("y", 1.5f, "time", 0.2f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Play_LS1.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutSine));
        iTween.FadeTo(Scroll_Bar_LS1.gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Scroller_LS1.gameObject, iTween.Hash("alpha", 0f, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.linear));
        Camera_LS1.gameObject.SetActive(false);
    }


    void ThemeLevels_In()
    {
        // Rebuilds level selection from the store's page 5 using the current ThemeCount. It sets
        // the same visuals as ThemeN_SelIn, but does not write Selected_Theme. Any ThemeCount
        // other than 1 to 3 leaves only the panel and back buttons showing.
        iTween.FadeTo(Panel_Theme.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Btn_Back_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.easeOutSine));
        iTween.MoveTo(Btn_Mg_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.9f, "easetype", iTween.EaseType.easeOutSine));
        if (ThemeCount == 1)
        {
            Theme1Levels.gameObject.SetActive(true);
            Theme1Levels.transform.position = new Vector3(0, 0, 0);

            Theme2Levels.gameObject.SetActive(false);
            Theme3Levels.gameObject.SetActive(false);
            Theme1_LS1_In();
            Levels_Sel.gameObject.transform.parent = Levels_SL1[0].transform;
            Levels_Sel.gameObject.transform.localPosition = new Vector3(0, 0, 50);
            iTween.FadeTo(Tab_Theme1_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Tab_Theme1_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme2_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme3_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Lock.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
        }
        else if (ThemeCount == 2)
        {
            Theme2Levels.gameObject.SetActive(true);
            Theme2Levels.transform.position = new Vector3(0, 0, 0);

            Theme1Levels.gameObject.SetActive(false);
            Theme3Levels.gameObject.SetActive(false);
            Theme1_LS1_In();
            Levels_Sel.gameObject.transform.parent = Levels_SL2[0].transform;
            Levels_Sel.gameObject.transform.localPosition = new Vector3(0, 0, 50);
            iTween.FadeTo(Tab_Theme1_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme2_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme3_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Tab_Theme1_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme2_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme3_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Lock.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
        }
        else if (ThemeCount == 3)
        {
            Theme3Levels.gameObject.SetActive(true);
            Theme3Levels.transform.position = new Vector3(0, 0, 0);

            Theme2Levels.gameObject.SetActive(false);
            Theme1Levels.gameObject.SetActive(false);
            Theme1_LS1_In();
            iTween.FadeTo(Panel_Theme.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Btn_Back_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.easeOutSine));
            iTween.MoveTo(Btn_Mg_Set.gameObject, iTween.Hash("y", 0.9f, "time", 0.5f, "islocal", true, "delay", 0.9f, "easetype", iTween.EaseType.easeOutSine));
            Levels_Sel.gameObject.transform.parent = Levels_SL3[0].transform;
            Levels_Sel.gameObject.transform.localPosition = new Vector3(0, 0, 50);
            iTween.FadeTo(Tab_Theme1_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme2_Up.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme3_Up.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Tab_Theme1_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme2_Down.gameObject, iTween.Hash("alpha", 0.5f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.FadeTo(Tab_Theme3_Down.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Lock.gameObject, iTween.Hash("alpha", 0f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Btn_UnlckAllLevels.gameObject, iTween.Hash("y", 0.025f, "time", 0.5f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutSine));
        }
    }
    #endregion
}
