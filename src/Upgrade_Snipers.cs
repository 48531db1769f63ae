/*
 * Runs the sniper section of a shop. Ten unlock flags, the selected index and a video counter are
 * kept in PlayerPrefs, and one buy/equip button, cash, gold and video panels and two price labels
 * are laid out for the entry picked by Snipers_Count. Awake seeds missing prefs and prices and
 * fills a string cache of the flags. Each path that changes a flag (cash purchase, in-app success
 * handlers, unlock-all, video countdown) writes the pref, calls the menu's Get_Prefs, refreshes
 * the cache and then calls Check_SniperPrice to redo the layout. Taps are handled in Update: a
 * press arms the button, and a release acts according to the texture the button currently shows.
 */
using UnityEngine;

public class Upgrade_Snipers : MonoBehaviour
{
    /// <summary>
    /// Static handle set in Awake so other scripts can reach the live instance; if more than one
    /// instance exists, the last one to wake is the one stored.
    /// </summary>
    public static Upgrade_Snipers myScript;

    /// <summary>
    /// Index of the sniper the shop shows and acts on; the price tables hold ten entries, indexes 0
    /// to 9. Within this class it is only assigned in Start, and every layout, purchase and video
    /// unlock reads it.
    /// </summary>
    public int Snipers_Count;

    /// <summary>
    /// Cash price per index. Awake overwrites any Inspector values with a fixed ten-entry table.
    /// </summary>
    public int[] Price_Snipers1;
    /// <summary>
    /// Gold price per index, paired with Price_Snipers1. Entries 0 to 3 are 0, so those cost cash
    /// only; from index 4 both currencies are charged, e.g. index 4 costs 30000 cash plus 30 gold.
    /// </summary>
    public int[] Price_Snipers2;

    /// <summary>
    /// Single action button. Its current texture doubles as the state that ButtonEventUp dispatches
    /// on.
    /// </summary>
    public GUITexture Btn_Buy_Sniper;
    /// <summary>
    /// Price panels slid and faded by Check_SniperPrice and ChangingButtons. A local y of -1.5
    /// together with a fade to alpha 0 is the hidden state used throughout; y 0.17 brings them into
    /// the row.
    /// </summary>
    public GUITexture Panel_Cash_Sniper;
    public GUITexture Panel_Gold_Sniper;
    public GUITexture Panel_Video_Sniper;

    /// <summary>
    /// Button textures. Tex_Buy_Sniper leads to a cash purchase on release and Tex_Equip_Sniper to
    /// selection; Tex_Equiped_Sniper marks the selected index and has no release branch.
    /// </summary>
    public Texture Tex_Buy_Sniper;
    public Texture Tex_Equip_Sniper;
    public Texture Tex_Equiped_Sniper;
    public Texture Tex_Buy_Empty;

    /// <summary>
    /// True between a press that started on the button and the next release. It keeps a release on
    /// the button from acting when the press began elsewhere.
    /// </summary>
    bool Is_Btn_Buy_Armour;

    /// <summary>
    /// Cache of the ten unlock prefs as the strings "true"/"false". The per-index layout checks
    /// read this cache, so Get_Ul_Sniper must run after any write to those prefs, or the shop shows
    /// the old lock state.
    /// </summary>
    string[] Count_Ul_Snipers = new string[10];

    /// <summary>
    /// PlayerPrefs key holding how many videos remain before the video-locked entry unlocks; it is
    /// seeded to 5 on first use.
    /// </summary>
    public static string videosKey = "videosWatched";
    /// <summary>
    /// Text_ArmourPrice1 shows the cash price or the video prompt; Text_ArmourPrice2 shows the gold
    /// price.
    /// </summary>
    public GUIText Text_ArmourPrice1;

    public GUIText Text_ArmourPrice2;

    /// <summary>
    /// Base font size of Text_ArmourPrice1, copied by StoreFontSize. The video prompt halves the
    /// label relative to this value, and the other indexes restore it. It holds 0 on a fresh
    /// instance until StoreFontSize has run.
    /// </summary>
    public int FontSizeGot;

    /// <summary>
    /// Seeds defaults only for keys that are missing, so saved progress survives: index 0 owned,
    /// indexes 1 to 9 locked, index 0 selected. It then sets both price tables and loads the flag
    /// cache, so the cache is filled before Start or any outside call uses it.
    /// </summary>
    void Awake()
    {
        myScript = this;
        if (!PlayerPrefs.HasKey(MyGameEnums.Ul_Sniper_Count[0]))
        {
            PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[0], "true");
        }

        for (int i = 1; i <= 9; i++)
        {
            if (!PlayerPrefs.HasKey(MyGameEnums.Ul_Sniper_Count[i]))
            {
                PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[i], "false");
            }
        }

        if (!PlayerPrefs.HasKey(MyGameEnums.Selected_Sniper))
        {
            PlayerPrefs.SetInt(MyGameEnums.Selected_Sniper, 0);
        }

        // Assigned in code, so both tables are always ten long regardless of the Inspector; price
        // changes belong here.
        Price_Snipers1 = new int[] { 0, 5000, 15000, 25000, 30000, 40000, 50000, 75000, 100000, 125000 };
        Price_Snipers2 = new int[] { 0, 0, 0, 0, 30, 50, 75, 100, 150, 300 };

        Get_Ul_Sniper();
    }

    /// <summary>
    /// Resets the shown index to 0 and schedules StoreFontSize one second later. When
    /// TimeCal.GetTimer() returns 24 or more, the second sniper is unlocked at once through the
    /// same handler a purchase uses.
    /// </summary>
    void Start()
    {
        Snipers_Count = 0;

        // Delayed by one second; FontSizeGot keeps its previous value until this fires.
        Invoke("StoreFontSize", 1f);

        double id_calc = TimeCal.GetTimer();

        if (id_calc >= 24)
        {
            // The unlock lays out the shop now, so the base size is stored first.
            StoreFontSize();
            Unlock2NdSniperSuccess();
        }

    }

    /// <summary>
    /// Copies the label's current size. If it is called while the halved video prompt is showing,
    /// the halved size becomes the new base.
    /// </summary>
    public void StoreFontSize()
    {
        FontSizeGot = Text_ArmourPrice1.fontSize;
    }

    /// <summary>
    /// Polls the left mouse button each frame. Polling is skipped entirely while
    /// RewardNewBie.Is_InRewardPage is true, so taps on the reward page do not reach this button.
    /// </summary>
    void Update()
    {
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

    /// <summary>
    /// Only a press inside the button's screen rect arms it, and the button dims to alpha 0.1 as
    /// press feedback.
    /// </summary>
    void ButtonEventDown(Vector3 Pos)
    {

        if (Btn_Buy_Sniper.GetScreenRect().Contains(Pos))
        {
            Btn_Buy_Sniper.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f);
            Is_Btn_Buy_Armour = true;
        }
    }

    /// <summary>
    /// Acts only when the release is also inside the rect and the press armed it. The action is
    /// chosen by the texture Check_SniperPrice last set: Tex_Buy_Sniper attempts a cash purchase,
    /// and Tex_Equip_Sniper selects the shown index.
    /// </summary>
    void ButtonEventUp(Vector3 Pos)
    {
        if (Btn_Buy_Sniper.GetScreenRect().Contains(Pos) && Is_Btn_Buy_Armour && Btn_Buy_Sniper.texture == Tex_Buy_Sniper)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();

            Check_SniperTo_Buy();
        }
        else if (Btn_Buy_Sniper.GetScreenRect().Contains(Pos) && Is_Btn_Buy_Armour && Btn_Buy_Sniper.texture == Tex_Buy_Empty)
        {
            if (Snipers_Count == 1)
            {
            }

        }
        else if (Btn_Buy_Sniper.GetScreenRect().Contains(Pos) && Is_Btn_Buy_Armour && Btn_Buy_Sniper.texture == Tex_Equip_Sniper)
        {
            SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();

            // The selection is saved before Check_SniperToEquip, which compares against this pref.
            // The comparison is therefore true, and the button turns to Tex_Equiped_Sniper.
            PlayerPrefs.SetInt(MyGameEnums.Selected_Sniper, Snipers_Count);

            Check_SniperToEquip();

            print("This is Equip");
        }

        Is_Btn_Buy_Armour = false;

        // Resets the resting alpha 0.5 on every release, matched or not, so a cancelled press does
        // not leave the button dimmed.
        Btn_Buy_Sniper.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    /// <summary>
    /// Refreshes only the button and play-button positions, without touching the price panels. If
    /// the shown index is selected and the shop is outside the store, the button moves to x 0.52
    /// and the play button rises to y 0.17. In the store the button sits at x 0.623 and the play
    /// button is left alone. If the index is not selected, the play button is parked at y -1.5.
    /// </summary>
    public void Check_SniperToEquip()
    {
        if (Snipers_Count == PlayerPrefs.GetInt(MyGameEnums.Selected_Sniper))
        {
            Btn_Buy_Sniper.texture = Tex_Equiped_Sniper;
            if (!Menu_TheMission.myScript.Is_Store)
            {
                iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.52, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
            }
            else
            {
                iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
            }
            print("This is for Tex_Equiped_Armour");
        }
        else
        {
            Btn_Buy_Sniper.texture = Tex_Equip_Sniper;
            iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
            iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
        }
    }

    /// <summary>
    /// Reads all ten flag prefs into the cache in index order. MyGameEnums.Ul_Sniper_Count is
    /// indexed 0 to 9 here and in Awake.
    /// </summary>
    public void Get_Ul_Sniper()
    {
        for (int i = 0; i < 10; i++)
        {
            Count_Ul_Snipers[i] = PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[i]);
        }
    }

    /// <summary>
    /// Loops over all ten indexes, but only the one equal to Snipers_Count does work, so at most
    /// one purchase happens per call. Both prices are checked before anything is charged. For
    /// example, index 4 with 35000 cash and 40 gold passes and leaves 5000 cash and 10 gold; with
    /// 20 gold it fails, charges nothing and opens the store popup.
    /// </summary>
    void Check_SniperTo_Buy()
    {
        for (int i = 0; i < 10; i++)
        {
            if (i == Snipers_Count)
            {
                if (Price_Snipers1[Snipers_Count] <= PlayerPrefs.GetInt(MyGameEnums.Total_Cash) && Price_Snipers2[Snipers_Count] <= PlayerPrefs.GetInt(MyGameEnums.Total_Gold))
                {
                    print("Having Sufficient Money");

                    PlayerPrefs.SetInt(MyGameEnums.Total_Cash, PlayerPrefs.GetInt(MyGameEnums.Total_Cash) - Price_Snipers1[Snipers_Count]);

                    // The flag is written before the cache reload and relayout below, which rely
                    // on it.
                    PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[Snipers_Count], "true");

                    // Animates the cash figure by the amount just spent. Gold is charged and
                    // animated only by the block below, so indexes 0 to 3 touch cash alone.
                    Text_Up.myScript.TextUp(Menu_TheMission.myScript.Text_Money, Price_Snipers1[Snipers_Count]);


                    if (Price_Snipers2[Snipers_Count] != 0)
                    {
                        PlayerPrefs.SetInt(MyGameEnums.Total_Gold, PlayerPrefs.GetInt(MyGameEnums.Total_Gold) - Price_Snipers2[Snipers_Count]);
                        Text_Up2.myScript.TextUp(Menu_TheMission.myScript.Text_Gold, Price_Snipers2[Snipers_Count], "-");
                    }

                    // Refresh order matters: the prefs are written first, then the menu reloads,
                    // then the cache, then the layout reads the cache.
                    Menu_TheMission.myScript.Get_Prefs();
                    Get_Ul_Sniper();

                    Check_SniperPrice();

                    // Set after the relayout, so the button ends on Tex_Equip_Sniper whatever
                    // texture Check_SniperPrice chose.
                    Btn_Buy_Sniper.GetComponent<GUITexture>().texture = Tex_Equip_Sniper;
                }

                else
                {
                    print("Less Money");
                    // Insufficient cash or gold opens the store popup and leaves all prefs
                    // unchanged.
                    RewardNewBie.myScript.GoToStore_Popup_In();
                }
            }
        }
    }

    /// <summary>
    /// Only starts an in-app purchase through PluginManager; no flag is written here. The unlock
    /// itself happens in Unlock2NdSniperSuccess.
    /// </summary>
    public void Unlock2NdSniper()
    {
        PluginManager.Instance.PurchaseProduct(12, PluginManager.InAppPriceType.Normal);
    }

    /// <summary>
    /// Unlocks index 1 and runs the usual refresh chain. The texture is switched only when index 1
    /// is the one shown, so the call from Start, with Snipers_Count at 0, leaves the equip state of
    /// index 0 as Check_SniperPrice set it.
    /// </summary>
    public void Unlock2NdSniperSuccess()
    {
        PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[1], "true");
        Menu_TheMission.myScript.Get_Prefs();
        Get_Ul_Sniper();

        Check_SniperPrice();

        if (Snipers_Count == 1)
            Btn_Buy_Sniper.GetComponent<GUITexture>().texture = Tex_Equip_Sniper;

    }
    
    /// <summary>
    /// Starts the in-app purchase for the sixth entry; the unlock itself happens in
    /// Unlock6thSniperSuccess.
    /// </summary>
    public void Unlock6thSniper()
    {
        PluginManager.Instance.PurchaseProduct(13, PluginManager.InAppPriceType.Normal);
    }

    /// <summary>
    /// Unlocks index 5 and refreshes, then sets the button to Tex_Equip_Sniper without checking
    /// which index is shown.
    /// </summary>
    public void Unlock6thSniperSuccess()
    {
        PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[5], "true");
        Menu_TheMission.myScript.Get_Prefs();
        Get_Ul_Sniper();

        Check_SniperPrice();

        Btn_Buy_Sniper.GetComponent<GUITexture>().texture = Tex_Equip_Sniper;

    }

    /// <summary>
    /// Marks all ten indexes unlocked, index 0 included, then runs one refresh for the whole batch.
    /// </summary>
    public void UnlockAllChk()
    {
        for (int i = 0; i < 10; i++)
        {
            PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[i], "true");
        }
        Menu_TheMission.myScript.Get_Prefs();
        Get_Ul_Sniper();

        Check_SniperPrice();

        Btn_Buy_Sniper.GetComponent<GUITexture>().texture = Tex_Equip_Sniper;
    }

    /// <summary>
    /// Rebuilds the shop row for Snipers_Count. Each branch shows or hides the cash, gold and video
    /// panels, positions the button and labels, sets the button texture and toggles the menu's
    /// BuyNowButt, TimerButt and BuyNow6Gun; the tail then fills the labels. Index 0 is treated as
    /// owned, index 1 unlocks by video or purchase, indexes 2 and 3 take cash only, and 4 and up go
    /// through ChangingButtons.
    /// </summary>
    public void Check_SniperPrice()
    {
        Debug.LogError(Snipers_Count);
        // Index 0 never reads the cache, so it is laid out as owned whatever its flag says.
        if (Snipers_Count == 0)
        {
            Menu_TheMission.myScript.BuyNowButt.SetActive(false);
            Menu_TheMission.myScript.TimerButt.SetActive(false);
            Menu_TheMission.myScript.BuyNow6Gun.SetActive(false);

            iTween.MoveTo(Text_ArmourPrice1.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Text_ArmourPrice2.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            // Hidden state: moved instantly (time 0) to y -1.5 and faded to alpha 0.
            iTween.FadeTo(Panel_Cash_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Panel_Cash_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            iTween.FadeTo(Panel_Gold_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Panel_Gold_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            iTween.FadeTo(Panel_Video_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Panel_Video_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            {
                // Owned entries follow one pattern, repeated in each branch. If the entry is
                // selected, it shows Tex_Equiped_Sniper and, outside the store, the play button
                // comes up beside it. If not, it shows Tex_Equip_Sniper and the play button is
                // parked.
                if (PlayerPrefs.GetInt(MyGameEnums.Selected_Sniper) == Snipers_Count)
                {
                    Btn_Buy_Sniper.texture = Tex_Equiped_Sniper;

                    if (!Menu_TheMission.myScript.Is_Store)
                    {
                        iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.52, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                        iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    }
                    else
                    {
                        iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    }
                }
                else
                {
                    Btn_Buy_Sniper.texture = Tex_Equip_Sniper;
                    iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                }
            }
        }
        else if (Snipers_Count == 1)
        {
            // Locked index 1 has no cash path. The video panel is shown at y 0.17, the button gets
            // Tex_Buy_Empty so a release does not buy, and BuyNowButt and TimerButt are turned on.
            if (Count_Ul_Snipers[Snipers_Count] != "true")
            {
                iTween.FadeTo(Panel_Cash_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Cash_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Video_Sniper.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Video_Sniper.gameObject, iTween.Hash("x", 0.53, "y", 0.17, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Gold_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Gold_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));


                iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.72, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.MoveTo(Text_ArmourPrice1.gameObject, iTween.Hash("x", 0.59, "y", 0.2, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.MoveTo(Text_ArmourPrice2.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                Btn_Buy_Sniper.texture = Tex_Buy_Empty;
                iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));


                Menu_TheMission.myScript.BuyNowButt.SetActive(true);
                Menu_TheMission.myScript.TimerButt.SetActive(true);
                Menu_TheMission.myScript.BuyNow6Gun.SetActive(false);
            }
            else
            {
                // Once index 1 is owned, it is laid out like any owned entry and the menu's
                // purchase buttons are switched off.
                iTween.MoveTo(Text_ArmourPrice1.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.MoveTo(Text_ArmourPrice2.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Cash_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Cash_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Gold_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Gold_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Video_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Video_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                Menu_TheMission.myScript.BuyNowButt.SetActive(false);
                Menu_TheMission.myScript.TimerButt.SetActive(false);
                Menu_TheMission.myScript.BuyNow6Gun.SetActive(false);


                if (PlayerPrefs.GetInt(MyGameEnums.Selected_Sniper) == Snipers_Count)
                {
                    Btn_Buy_Sniper.texture = Tex_Equiped_Sniper;
                    if (!Menu_TheMission.myScript.Is_Store)
                    {
                        iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.52, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                        iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    }
                    else
                    {
                        iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    }
                }
                else
                {
                    Btn_Buy_Sniper.texture = Tex_Equip_Sniper;
                    iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                }
            }


        }
        else if (Snipers_Count == 2)
        {
            // Cash-only index, so the menu's purchase buttons are off whether it is locked or
            // owned.
            Menu_TheMission.myScript.BuyNowButt.SetActive(false);
            Menu_TheMission.myScript.TimerButt.SetActive(false);
            Menu_TheMission.myScript.BuyNow6Gun.SetActive(false);

            // Locked: only the cash panel is shown, centred at x 0.53, because the gold price for
            // this index is 0. The button gets Tex_Buy_Sniper, so a release attempts the purchase.
            if (Count_Ul_Snipers[Snipers_Count] != "true")
            {
                iTween.FadeTo(Panel_Cash_Sniper.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Cash_Sniper.gameObject, iTween.Hash("x", 0.53, "y", 0.17, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Gold_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Gold_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));


                iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.72, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.MoveTo(Text_ArmourPrice1.gameObject, iTween.Hash("x", 0.59, "y", 0.2, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.MoveTo(Text_ArmourPrice2.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                Btn_Buy_Sniper.texture = Tex_Buy_Sniper;
                iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            }
            else
            {
                iTween.MoveTo(Text_ArmourPrice1.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.MoveTo(Text_ArmourPrice2.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Cash_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Cash_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Gold_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Gold_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));


                if (PlayerPrefs.GetInt(MyGameEnums.Selected_Sniper) == Snipers_Count)
                {
                    Btn_Buy_Sniper.texture = Tex_Equiped_Sniper;
                    if (!Menu_TheMission.myScript.Is_Store)
                    {
                        iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.52, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                        iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    }
                    else
                    {
                        iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    }
                }
                else
                {
                    Btn_Buy_Sniper.texture = Tex_Equip_Sniper;
                    iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                }
            }
            // The video panel is hidden after either branch.
            iTween.FadeTo(Panel_Video_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Panel_Video_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));


        }
        else if (Snipers_Count == 3)
        {
            Menu_TheMission.myScript.BuyNowButt.SetActive(false);
            Menu_TheMission.myScript.TimerButt.SetActive(false);
            Menu_TheMission.myScript.BuyNow6Gun.SetActive(false);

            // Same layout as index 2: the cash price alone, with the gold panel hidden.
            if (Count_Ul_Snipers[Snipers_Count] != "true")
            {
                iTween.FadeTo(Panel_Cash_Sniper.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Cash_Sniper.gameObject, iTween.Hash("x", 0.53, "y", 0.17, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Gold_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Gold_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));


                iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.72, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.MoveTo(Text_ArmourPrice1.gameObject, iTween.Hash("x", 0.59, "y", 0.2, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.MoveTo(Text_ArmourPrice2.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                Btn_Buy_Sniper.texture = Tex_Buy_Sniper;
                iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            }
            else
            {
                iTween.MoveTo(Text_ArmourPrice1.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.MoveTo(Text_ArmourPrice2.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Cash_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Cash_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

                iTween.FadeTo(Panel_Gold_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(Panel_Gold_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));


                if (PlayerPrefs.GetInt(MyGameEnums.Selected_Sniper) == Snipers_Count)
                {
                    Btn_Buy_Sniper.texture = Tex_Equiped_Sniper;
                    if (!Menu_TheMission.myScript.Is_Store)
                    {
                        iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.52, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                        iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    }
                    else
                    {
                        iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    }
                }
                else
                {
                    Btn_Buy_Sniper.texture = Tex_Equip_Sniper;
                    iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                    iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                }
            }
            iTween.FadeTo(Panel_Video_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Panel_Video_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));


        }

        else if (Snipers_Count == 4)
        {
            // Indexes 4 and up charge both cash and gold, so they share the two-panel layout in
            // ChangingButtons.
            ChangingButtons();
        }
        else if (Snipers_Count == 5)
        {
            // ChangingButtons turns BuyNow6Gun off, so the decision below must come after it. The
            // in-app button is offered only while index 5 is locked, and the pref is read directly
            // rather than from the cache.
            ChangingButtons();

            if (PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[5]) == "true")
            {
                Menu_TheMission.myScript.BuyNow6Gun.SetActive(false);
            }
            else
            {
                Menu_TheMission.myScript.BuyNow6Gun.SetActive(true);
            }

        }
        else if (Snipers_Count == 6)
        {
            ChangingButtons();
        }
        else if (Snipers_Count == 7)
        {
            ChangingButtons();
        }
        else if (Snipers_Count == 8)
        {
            ChangingButtons();
        }
        else if (Snipers_Count == 9)
        {
            ChangingButtons();
        }
        else if (Snipers_Count == 10)
        {
            ChangingButtons();
        }

        // Label text is filled last. For index 1 it becomes the video prompt. For the others it
        // shows both prices and restores the base font size; e.g. index 6 shows 50000 and 75.
        if (Snipers_Count == 1)
        {
            CheckForVideoAvailablity();
        }
        else
        {
            Text_ArmourPrice1.text = Price_Snipers1[Snipers_Count].ToString();
            Text_ArmourPrice2.text = Price_Snipers2[Snipers_Count].ToString();

            Text_ArmourPrice1.fontSize = FontSizeGot;
        }
    }

    /// <summary>
    /// Two-currency layout. When the index is locked, the cash panel sits at x 0.46 and the gold
    /// panel at x 0.625, the labels at x 0.52 and 0.675, and the button at x 0.79 with
    /// Tex_Buy_Sniper. When it is owned, the panels and labels are hidden and the owned pattern
    /// from Check_SniperPrice applies.
    /// </summary>
    void ChangingButtons()
    {
        // All three menu purchase buttons start off here; a caller that needs BuyNow6Gun turns it
        // back on afterwards.
        Menu_TheMission.myScript.BuyNowButt.SetActive(false);
        Menu_TheMission.myScript.TimerButt.SetActive(false);
        Menu_TheMission.myScript.BuyNow6Gun.SetActive(false);

        // Callers pass indexes of 4 or more, so the video panel is hidden on every call.
        if (Snipers_Count != 1)
        {
            iTween.FadeTo(Panel_Video_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Panel_Video_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
        }
        
        if (Count_Ul_Snipers[Snipers_Count] != "true")
        {
            iTween.FadeTo(Panel_Cash_Sniper.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Panel_Cash_Sniper.gameObject, iTween.Hash("x", 0.46, "y", 0.17, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            iTween.FadeTo(Panel_Gold_Sniper.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Panel_Gold_Sniper.gameObject, iTween.Hash("x", 0.625, "y", 0.17, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.79, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Text_ArmourPrice1.gameObject, iTween.Hash("x", 0.52, "y", 0.2, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Text_ArmourPrice2.gameObject, iTween.Hash("x", 0.675, "y", 0.2, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            Btn_Buy_Sniper.texture = Tex_Buy_Sniper;
            iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            Menu_TheMission.myScript.BuyNow6Gun.SetActive(false);

        }
        else
        {
            iTween.MoveTo(Text_ArmourPrice1.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Text_ArmourPrice2.gameObject, iTween.Hash("y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            iTween.FadeTo(Panel_Cash_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Panel_Cash_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            iTween.FadeTo(Panel_Gold_Sniper.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(Panel_Gold_Sniper.gameObject, iTween.Hash("x", 0.53, "y", -1.5, "time", 0, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

            if (PlayerPrefs.GetInt(MyGameEnums.Selected_Sniper) == Snipers_Count)
            {
                Btn_Buy_Sniper.texture = Tex_Equiped_Sniper;
                if (!Menu_TheMission.myScript.Is_Store)
                {
                    iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.52, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                      iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                }
                else
                {
                    iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                }
            }
            else
            {
                Btn_Buy_Sniper.texture = Tex_Equip_Sniper;
                iTween.MoveTo(Btn_Buy_Sniper.gameObject, iTween.Hash("x", 0.623, "y", 0.17, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
                iTween.MoveTo(Menu_TheMission.myScript.Btn_PlayGame.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
            }
        }
    }
    #region VideosMeasures
    /// <summary>
    /// Seeds the video counter to 5 the first time the video-locked entry is laid out, then
    /// refreshes the prompt.
    /// </summary>
    private void CheckForVideoAvailablity()
    {
        if (!PlayerPrefs.HasKey(videosKey))
        {
            PlayerPrefs.SetInt(videosKey,5);
        }

        SetVideoCount();
    }

    /// <summary>
    /// Writes the prompt only while videos remain; e.g. a count of 3 gives "Watch 3 Videos
    /// to\nUnlock the Gun". The font is halved only while it still equals FontSizeGot, so 40
    /// becomes 20 and a second call leaves 20. At a count of 0 or less, the label keeps its
    /// previous text.
    /// </summary>
    private void SetVideoCount()
    {
        if (PlayerPrefs.GetInt(videosKey) > 0)
        {
            Text_ArmourPrice1.text = "Watch "+PlayerPrefs.GetInt(videosKey)+" Videos to\nUnlock the Gun";
            if (Text_ArmourPrice1.fontSize == FontSizeGot)
            {
                Text_ArmourPrice1.fontSize = Text_ArmourPrice1.fontSize / 2;
            }

            print("Am Here Done Set Text" + PlayerPrefs.GetInt(videosKey));
        }
        print("Am Here to Set Text" + PlayerPrefs.GetInt(videosKey));
    }


    /// <summary>
    /// Called for each finished video. It decrements the counter, refreshes the prompt and, at 0 or
    /// less, unlocks the entry at the current Snipers_Count through the usual refresh chain. It
    /// returns the remaining count as text, e.g. "4" after the first call from 5.
    /// </summary>
    public string watchSuccess()
    {
        Debug.Log("watchSuccess::");
        // The default of 5 means a missing key counts as five remaining before this decrement.
        int vidCount = PlayerPrefs.GetInt(videosKey, 5);
        vidCount--;
        PlayerPrefs.SetInt(videosKey, vidCount);
        SetVideoCount();
        Debug.Log("Videos To watch:: " + PlayerPrefs.GetInt(videosKey, 5));
        if (PlayerPrefs.GetInt(videosKey, 5) <= 0)
        {
            PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[Snipers_Count], "true");
            Menu_TheMission.myScript.Get_Prefs();
            Get_Ul_Sniper();

            // With the flag now "true", index 1 is laid out as owned: its panels are hidden and
            // its purchase buttons are switched off.
            Check_SniperPrice();

            Btn_Buy_Sniper.GetComponent<GUITexture>().texture = Tex_Equip_Sniper;
        }
        return PlayerPrefs.GetInt(videosKey, 5) + "";
    }


    #endregion
}
