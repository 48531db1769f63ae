/*
 * Runs one mission's outcome in a level scene. Other scripts reach the live instance through the
 * static myScript and call Check_MC, LevelUp, LF_In and the health methods, and this class turns
 * those calls into a mission-complete or mission-failed screen made of legacy GUITexture and
 * GUIText elements animated with iTween. Taps are read by polling the mouse each frame: a press
 * inside a button's screen rect dims it and sets a flag, and its action runs only when the release
 * lands inside the same button. On completion MC_In scores the run, writes cash, stars, unlocks
 * and best score to PlayerPrefs, counts the stats up on screen, and triggers achievements, ads and
 * popups. Is_MissionComp and Is_MissionFail keep a finished mission from completing again through
 * Check_MC or from failing, and Is_PopUpShowing blocks the result buttons while the rate or share
 * popup is open.
 */
using UnityEngine;

public class GameManager : MonoBehaviour 
{
    /// <summary>
    /// Static handle to the live manager, set in Awake. Each scene load creates a new manager whose
    /// Awake overwrites it, so it always points at the current scene's instance.
    /// </summary>
    public static GameManager myScript;

    public bool Is_GameStarted;
    /// <summary>
    /// Set by Check_MC once the level's targets are met, or by LevelUp. It stops Check_MC from
    /// completing again and makes every later LF_In call do nothing.
    /// </summary>
    public bool Is_MissionComp;
    /// <summary>
    /// Set on the first accepted LF_In call, so the failure screen, the fail counter and the
    /// failure ad run only once per mission.
    /// </summary>
    public bool Is_MissionFail;

    /// <summary>
    /// Backdrop shared by both result screens: MC_In and LF_In fade BG1 to alpha 0.5 and slide BG2
    /// to local x -0.16.
    /// </summary>
    public GUITexture Main_BG1;
    public GUITexture Main_BG2;

    /// <summary>
    /// Mission-complete title, panel and buttons. MC_In moves them to fixed local positions with
    /// staggered delays; the positions are screen fractions, so y 0.89 sits near the top and 0.05
    /// near the bottom.
    /// </summary>
    public GUITexture Ttl_MC;
    public GUITexture Panel_MC;
    public GUITexture Btn_Hm;
    public GUITexture Btn_Mg;
    public GUITexture Btn_Retry;
    public GUITexture Btn_Next;
    public GUITexture Btn_Share;
    public GUITexture Btn_Like;
    /// <summary>
    /// Three star images. ShowStars lights some of them according to the StarCount code.
    /// </summary>
    public GUITexture[] Stars;

    /// <summary>
    /// MC_In fades in only element 0 of this array.
    /// </summary>
    public GUITexture[] MC_Texts;
    /// <summary>
    /// Result numbers. Awake hides them at alpha 0, and MC_In fades them to 1 while the
    /// Calling_TextEffect methods count them up. Text_Money also shows the fixed IntroScene
    /// messages.
    /// </summary>
    public GUIText Text_Money;
    public GUIText Text_Accuracy;
    public GUIText Text_TtlKills;
    public GUIText Text_HeadShot;

    /// <summary>
    /// Failure screen parts used by LF_In. Lf_Text holds one message per failure cause, and the
    /// index passed to LF_In picks which one is faded in.
    /// </summary>
    public GUITexture Ttl_Lf;
    public GUITexture[] Lf_Text;
    public GUITexture Panel_LF;
    public GUITexture Btn_Retry_LF;

    /// <summary>
    /// Mission tallies read by Check_MC, Score_Calc and the count-up texts. Nothing in this class
    /// increments them.
    /// </summary>
    public int Count_HeadShots;
    public int Count_KilledEnmy;
    public int Count_KilledEnmyBoss;
    public int Count_FiredBullets;

    /// <summary>
    /// Pressed flags. ButtonEventDown sets one when a press starts inside its button, and
    /// ButtonEventUp requires it, so a drag that starts elsewhere and ends on a button triggers
    /// nothing.
    /// </summary>
    bool Is_Btn_Hm;
    bool Is_Btn_Next;
    bool Is_Btn_Retry;
    bool Is_Btn_Retry_Mf;
    bool Is_Btn_Mg;
    bool Is_Btn_Share;
    bool Is_Btn_Like;

    /// <summary>
    /// Enemy name and two-part life bar. They are shown and hidden by switching the colour alpha
    /// between 0.5 and 0, not by enabling objects.
    /// </summary>
    public GUIText Text_EnemyName;
    public GUITexture LifewBar1_Enemy;
    public GUITexture LifewBar2_Enemy;

    /// <summary>
    /// Copied into the life bar's mf_Percentage by Check_EnemyLife_On.
    /// </summary>
    public int EnemyLife;
    /// <summary>
    /// Loaded from PlayerPrefs in Start.
    /// </summary>
    public int Count_HealthPacks;

    /// <summary>
    /// Watched by Update: once it reaches zero or below, the revive offer opens.
    /// VideoSuccesGiveHealth adds 55 to it.
    /// </summary>
    public float Player_Health;
    public int Armour_Strength;
    public GameObject Effects;

    /// <summary>
    /// Integer percentage computed by Score_Calc. A value of 75 or more earns the accuracy star,
    /// and 100 or more counts as a full-accuracy level.
    /// </summary>
    public int Level_Accuracy;

    //RATE POPUP VARIABLES-------
    public GUITexture BlackPngRate;
    /// <summary>
    /// Rate popup parts. BlackPngRate is the dark backdrop shared with the share and gun popups:
    /// the On methods fade it to 0.45 and the Off methods fade it to 0.
    /// </summary>
    public GUITexture Panel_Rate;
    public GUITexture Btn_YesRate;
    public GUITexture Btn_NoRate;
    public GUITexture Btn_LaterRate;

    /// <summary>
    /// These use the same pressed-flag scheme as the result buttons, but ButtonEventDown also needs
    /// the button's alpha to be at least 0.5, so faded-out popup buttons ignore taps.
    /// </summary>
    bool Is_Btn_YesRate;
    bool Is_Btn_NoRate;
    bool Is_Btn_LaterRate;

    //SHARE POPUP VARIABLES-------
    public GUITexture Panel_Share;
    /// <summary>
    /// Share popup buttons. Rect hits and alpha gate them, not Is_PopUpShowing.
    /// </summary>
    public GUITexture Btn_ShareBtn;
    public GUITexture Btn_Cancel;

    bool Is_Btn_ShareBtn;
    bool Is_Btn_Cancel;

    //UNLOCK GUNS POPUP VARIABLES-------
    public GUITexture Panel_UnLckAllGuns;
    /// <summary>
    /// Gun popup buttons, handled like the rate and share buttons.
    /// </summary>
    public GUITexture Btn_YesGun;
    public GUITexture Btn_NoGun;

    /// <summary>
    /// These popups are whole GameObjects switched with SetActive, unlike the GUITexture popups
    /// that are animated by fades.
    /// </summary>
    public GameObject UnlockAllGunsPopUp;
    public GameObject SingleGunPopUp;

    bool Is_Btn_YesGun;
    bool Is_Btn_NoGun;

    /// <summary>
    /// Static, so the count survives scene reloads and keeps running across retries for the app
    /// session. LF_In checks it on every third failure.
    /// </summary>
    public static int Count_LevelFail;
    /// <summary>
    /// True while the rate or share popup is open. While it is set, ButtonEventDown and
    /// ButtonEventUp skip all the result-screen buttons.
    /// </summary>
    public bool Is_PopUpShowing;


    /// <summary>
    /// Revive offer panel, opened by AskHealthWithVideo when health runs out.
    /// </summary>
    public GameObject Panel_HealthVideo;
    /// <summary>
    /// Set when MC_In actually starts, two seconds after Is_MissionComp was set.
    /// </summary>
    public bool Is_MissionDone;

    /// <summary>
    /// Enabled at the end of MC_In.
    /// </summary>
    public GameObject Btn_Video;

    /// <summary>
    /// Star code consumed by ShowStars. Each digit is the 1-based index of a lit star: 123 lights
    /// all three, 12 the first two, 13 the first and third, and 1 only the first. The same codes
    /// are saved per level in PlayerPrefs.
    /// </summary>
    public int StarCount;
    public GameObject[] StarsNew;
    /// <summary>
    /// Set by Shake. Nothing in this class reads or clears it.
    /// </summary>
    public bool Is_CamShake;
    /// <summary>
    /// Sets the singleton first, since Awake runs before any Start. It then hides the four result
    /// texts instantly (time 0) so they appear only when MC_In fades them in, and silences any
    /// sound carried over from the previous scene.
    /// </summary>
    void Awake()
    {
        myScript = this;

        
        iTween.FadeTo(Text_Money.gameObject, iTween.Hash("alpha", 0,
                                                      "time", 0,
                                                      "delay", 0,
                                                      "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Text_Accuracy.gameObject, iTween.Hash("alpha", 0,
                                                     "time", 0,
                                                     "delay", 0,
                                                     "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Text_TtlKills.gameObject, iTween.Hash("alpha", 0,
                                                     "time", 0,
                                                     "delay", 0,
                                                     "easetype", iTween.EaseType.linear));

        iTween.FadeTo(Text_HeadShot.gameObject, iTween.Hash("alpha", 0,
                                                     "time", 0,
                                                     "delay", 0,
                                                     "easetype", iTween.EaseType.linear));

        // SoundManager may be absent here, so the stop call is guarded.
        if (SoundManager.myScript != null)
        {
            SoundManager.myScript.Stop_AllSound();
        }
    }

    /// <summary>
    /// Restores saved health packs and armour, then plays the typewriter sound one second later.
    /// Invoke takes the method by name, so renaming Play_TypeSound would make the call fail
    /// silently.
    /// </summary>
    void Start()
    {
        Count_HealthPacks = PlayerPrefs.GetInt(MyGameEnums.Total_HealthPacks);
        print(" Count_HealthPacks : " + Count_HealthPacks);
        Armour_Strength = PlayerPrefs.GetInt(MyGameEnums.Selected_Armour);
        Invoke("Play_TypeSound", 1);
    }

    void Play_TypeSound()
    {
        if (SoundManager.myScript != null)
        {
            SoundManager.myScript.Sound_TypeWriter.GetComponent<AudioSource>().Play();
        }
    }
    /// <summary>
    /// Polls the left mouse button every frame. Unity maps touches to mouse input by default, which
    /// lets taps reach ButtonEventDown and ButtonEventUp.
    /// </summary>
    void Update()
    {
       
        if (Input.GetMouseButtonDown(0))
        {ButtonEventDown(Input.mousePosition); }
        if (Input.GetMouseButtonUp(0))
        { ButtonEventUp(Input.mousePosition); }

        // Opens the revive offer once health is zero or below, unless the level has already failed
        // by health or TimerScript is already asking. AskHealthWithVideo raises Is_AskingTime, so
        // the offer opens once instead of every frame.
        if(Player_Health <= 0 && !EnemyController_New.Is_LevelFailByHealth && !TimerScript.myScript.Is_AskingTime)
        {
            AskHealthWithVideo();
        }
    }

    /// <summary>
    /// Shows the revive panel and raises TimerScript's Is_AskingTime, the same flag Update checks
    /// before calling this again.
    /// </summary>
    public void AskHealthWithVideo()
    {
        Panel_HealthVideo.gameObject.SetActive(true);
        TimerScript.myScript.Is_AskingTime = true;
    }

    /// <summary>
    /// Decline path. Hides the panel, plays the death sound and marks the level failed by health so
    /// Update stops offering, then runs Calling_Lf one second later to build the failure screen.
    /// Is_AskingTime is left set.
    /// </summary>
    public void Call_LfRejectdVideo()
    {
        Panel_HealthVideo.gameObject.SetActive(false);
        SoundManager.myScript.Sound_Die.GetComponent<AudioSource>().Play();
        EnemyController_New.Is_LevelFailByHealth = true;
        Invoke("Calling_Lf", 1);
    }

    /// <summary>
    /// Accept path. Adds 55 health and clears both guard flags. From -10 the player resumes at 45;
    /// from -60 health is still -5, so Update reopens the offer on the next frame.
    /// </summary>
    public void VideoSuccesGiveHealth()
    {
        Panel_HealthVideo.gameObject.SetActive(false);
        Player_Health += 55;
        EnemyController_New.Is_LevelFailByHealth = false;
        TimerScript.myScript.Is_AskingTime = false;
    }

    /// <summary>
    /// Only requests a rewarded video tagged ReviveHealth from PluginManager; the reward is applied
    /// elsewhere.
    /// </summary>
    public void OnHelathVideo()
    {
        PluginManager.Instance.ShowRewardedVideoAd(0, RewardType_CaltaVo.ReviveHealth);
    }

    /// <summary>
    /// Requests a rewarded video tagged ReviveTime; the reward is applied elsewhere.
    /// </summary>
    public void OnHTimeVideo()
    {
        PluginManager.Instance.ShowRewardedVideoAd(0, RewardType_CaltaVo.ReviveTime);
    }
	/// <summary>
	/// Requests a rewarded video tagged Coins; the reward is applied elsewhere.
	/// </summary>
	public void OnRewardCashVideo(){
		PluginManager.Instance.ShowRewardedVideoAd(0, RewardType_CaltaVo.Coins);
	}
    /// <summary>
    /// Press phase of the tap model. Each button whose screen rect holds the press is dimmed to
    /// alpha 0.1 and flagged. Overlapping rects can flag more than one button from a single press.
    /// </summary>
    void ButtonEventDown(Vector3 Pos)
    {
        if(!Is_PopUpShowing)
        {
            if (Btn_Hm.GetScreenRect().Contains(Pos))
            {
                Btn_Hm.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_Hm = true;
            }
            if (Btn_Retry.GetScreenRect().Contains(Pos))
            {
                Btn_Retry.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_Retry = true;
            }
            if (Btn_Retry_LF.GetScreenRect().Contains(Pos))
            {
                Btn_Retry_LF.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_Retry_Mf = true;
            }
            if (Btn_Next.GetScreenRect().Contains(Pos))
            {
                Btn_Next.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_Next = true;
            }
            if (Btn_Mg.GetScreenRect().Contains(Pos))
            {
                Btn_Mg.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_Mg = true;
            }
            if (Btn_Share.GetScreenRect().Contains(Pos))
            {
                Btn_Share.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_Share = true;
            }
            if (Btn_Like.GetScreenRect().Contains(Pos))
            {
                Btn_Like.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_Like = true;
            }
        }

        // Popup buttons are checked whatever Is_PopUpShowing says. The alpha test keeps buttons
        // faded to 0, or still fading in, from reacting.
        if (Btn_YesRate.GetScreenRect().Contains(Pos))
        {
            if (Btn_YesRate.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                Btn_YesRate.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_YesRate = true;
            }
        }
        if (Btn_NoRate.GetScreenRect().Contains(Pos))
        {
            if (Btn_NoRate.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                Btn_NoRate.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_NoRate = true;
            }
        }
        if (Btn_LaterRate.GetScreenRect().Contains(Pos))
        {
            if (Btn_LaterRate.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                Btn_LaterRate.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_LaterRate = true;
            }
        }

        if (Btn_ShareBtn.GetScreenRect().Contains(Pos))
        {
            if (Btn_ShareBtn.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                Btn_ShareBtn.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_ShareBtn = true;
            }
        }
        if (Btn_Cancel.GetScreenRect().Contains(Pos))
        {
            if (Btn_Cancel.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                Btn_Cancel.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_Cancel = true;
            }
        }

        if (Btn_YesGun.GetScreenRect().Contains(Pos))
        {
            if (Btn_YesGun.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                Btn_YesGun.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_YesGun = true;
            }
        }
        if (Btn_NoGun.GetScreenRect().Contains(Pos))
        {
            if (Btn_NoGun.GetComponent<GUITexture>().color.a >= 0.5f)
            {
                Btn_NoGun.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.1f); Is_Btn_NoGun = true;
            }
        }
    }
    /// <summary>
    /// Release phase. An action runs only for a button that was flagged on press and still contains
    /// the release point. Afterwards the pressed colours and flags are restored so the next tap
    /// starts clean.
    /// </summary>
    void ButtonEventUp(Vector2 Pos)
    {
        if(!Is_PopUpShowing)
        {
            // Home: stores CameFrom 0 and LoadingPage 5, sets the target scene to "Menu", then
            // loads the Loading_T1 scene.
            if (Btn_Hm.GetScreenRect().Contains(Pos)&& Is_Btn_Hm)
            {
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
                PlayerPrefs.SetInt(MyGameEnums.CameFrom,0);
                LoadingScreenManager.LoadingPage = 5;
                Loading_RS.levelName = "Menu";
                Application.LoadLevel("Loading_T1");
                
            }

            // Next: same route to "Menu", but with CameFrom 1 and LoadingPage 6.
            if (Btn_Next.GetScreenRect().Contains(Pos) && Is_Btn_Next)
            {
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
                PlayerPrefs.SetInt(MyGameEnums.CameFrom, 1);
                LoadingScreenManager.LoadingPage = 6;
                Loading_RS.levelName = "Menu";
                Application.LoadLevel("Loading_T1");
            }
            // Complete-screen retry targets the current scene name and leaves CameFrom and
            // LoadingPage untouched.
            if (Btn_Retry.GetScreenRect().Contains(Pos) && Is_Btn_Retry)
            {
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
                Loading_RS.levelName = Application.loadedLevelName;
                Application.LoadLevel("Loading_T1");
            }
            // Fail-screen retry goes to "Menu" with CameFrom 4 and LoadingPage 6, rather than
            // reloading the scene as the other retry does.
            if (Btn_Retry_LF.GetScreenRect().Contains(Pos) && Is_Btn_Retry_Mf)
            {
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
                PlayerPrefs.SetInt(MyGameEnums.CameFrom, 4);
                LoadingScreenManager.LoadingPage = 6;
                Loading_RS.levelName = "Menu";
                Application.LoadLevel("Loading_T1");
            }
            if (Btn_Mg.GetScreenRect().Contains(Pos) && Is_Btn_Mg)
            {
                SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
                PluginManager.Instance.MoreGames();
            }
            // Share starts an in-app purchase of InAppShareToUnlock at the normal price. No tap
            // sound plays here.
            if (Btn_Share.GetScreenRect().Contains(Pos) && Is_Btn_Share)
            {
				PluginManager.Instance.PurchaseProduct((int)(InAppProductNames.InAppShareToUnlock), 
																		PluginManager.InAppPriceType.Normal);
            }
            if (Btn_Like.GetScreenRect().Contains(Pos) && Is_Btn_Like)
            {
            }

            // On every release, whether or not an action ran, the result buttons return to their
            // resting alpha 0.5 and their flags clear. This sits inside the popup guard, so while
            // a popup is showing these flags are left as they were.
            Btn_Like.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f); Is_Btn_Like = false;
            Btn_Share.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f); Is_Btn_Share = false;
            Btn_Mg.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f); Is_Btn_Mg = false;
            Btn_Hm.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            Btn_Next.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            Btn_Retry.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            Btn_Retry_LF.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            Is_Btn_Hm = false; Is_Btn_Retry = false; Is_Btn_Next = false; Is_Btn_Retry_Mf = false;
        }

        // Yes opens the game's store listing, saves RatingPopUP as "true" in PlayerPrefs, and
        // closes the popup.
        if (Btn_YesRate.GetScreenRect().Contains(Pos) && Is_Btn_YesRate)
        {
            Application.OpenURL("market://details?id=com.example.game");
            PlayerPrefs.SetString(MyGameEnums.RatingPopUP, "true");
            Rate_Popup_Off();
        }
        // No sets the static Is_RatePopUPOnGame and closes the popup; Later only closes it.
        if (Btn_NoRate.GetScreenRect().Contains(Pos) && Is_Btn_NoRate)
        {
            Is_RatePopUPOnGame = true;
            Rate_Popup_Off();
        }
        if (Btn_LaterRate.GetScreenRect().Contains(Pos) && Is_Btn_LaterRate)
        {
            Rate_Popup_Off();
        }
        
        // Only buttons that were pressed get their colour restored. An unpressed popup button may
        // have been faded out to 0, and resetting it to 0.5 would make it visible again.
        if (Is_Btn_YesRate) { Btn_YesRate.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);}
        if (Is_Btn_NoRate) { Btn_NoRate.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);}
        if (Is_Btn_LaterRate) { Btn_LaterRate.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);}
        Is_Btn_YesRate = false; Is_Btn_NoRate = false; Is_Btn_LaterRate = false;

        // Both share popup buttons just close the popup; neither starts a share.
        if (Btn_ShareBtn.GetScreenRect().Contains(Pos) && Is_Btn_ShareBtn)
        {
            Share_Popup_Off();
        }
        if (Btn_Cancel.GetScreenRect().Contains(Pos) && Is_Btn_Cancel)
        {
            Share_Popup_Off();
        }

        if (Is_Btn_ShareBtn) { Btn_ShareBtn.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f); }
        if (Is_Btn_Cancel) { Btn_Cancel.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f); }
        Is_Btn_Cancel = false; Is_Btn_ShareBtn = false;

        // Yes and No on the gun popup close it in exactly the same way.
        if (Btn_YesGun.GetScreenRect().Contains(Pos) && Is_Btn_YesGun)
        {
            Gun_Popup_Off();
        }
        if (Btn_NoGun.GetScreenRect().Contains(Pos) && Is_Btn_NoGun)
        {
            Gun_Popup_Off();
        }

        if (Is_Btn_YesGun) { Btn_YesGun.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f); } Is_Btn_YesGun = false;
        if (Is_Btn_NoGun) { Btn_NoGun.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f); } Is_Btn_NoGun = false;
    }

    /// <summary>
    /// Completion test, run on each call while the mission is not yet complete and the regular kill
    /// target is reached.
    /// </summary>
    public void Check_MC()
    {
        // Level arrays are indexed from zero while SelectedLevel starts at 1, so level 1 reads
        // Level_EnemyCounts[0]. This method is meant to be called after each kill; once the
        // mission is complete, later kills change nothing.
        if (!Is_MissionComp && Count_KilledEnmy >= LevelManager.myScript.Level_EnemyCounts[LevelManager.myScript.SelectedLevel - 1])
        {
            // The three theme blocks are identical apart from the scene name, so edits must be
            // kept in step across them. Any other scene name, IntroScene included, never completes
            // here.
            if (Application.loadedLevelName == "Theme1_1")
            {
                // On these levels On_Boss is called on every Check_MC run from the moment the kill
                // target is reached until completion, not just once.
                if (LevelManager.myScript.SelectedLevel == 4 || LevelManager.myScript.SelectedLevel == 3 ||
                    LevelManager.myScript.SelectedLevel == 9 || LevelManager.myScript.SelectedLevel == 7 ||
                    LevelManager.myScript.SelectedLevel == 12 || LevelManager.myScript.SelectedLevel == 14 ||
                    LevelManager.myScript.SelectedLevel == 17 || LevelManager.myScript.SelectedLevel == 19)
                {
                    Level_EnemyController.myScript.On_Boss();
                }

                // Levels 5 and 15 set Is_MissionComp without scheduling MC_In, so no result screen
                // is started from here. LevelUp is the method that both sets the flag and
                // schedules MC_In.
                if (LevelManager.myScript.SelectedLevel == 15 || LevelManager.myScript.SelectedLevel == 5)
                { Is_MissionComp = true; }
                else if (Count_KilledEnmy >= LevelManager.myScript.Level_EnemyCounts[LevelManager.myScript.SelectedLevel - 1] &&
                    Count_KilledEnmyBoss >= LevelManager.myScript.Level_EnemyBossCounts[LevelManager.myScript.SelectedLevel - 1])
                {
                    // The remaining levels also need the boss target. With targets of 10 kills and
                    // 1 boss, the tenth kill only triggers On_Boss if the level is listed above;
                    // the boss kill then completes the mission, and MC_In runs two seconds later.
                    // A boss target of 0 completes on the kill target alone.
                    Is_MissionComp = true;
                    print("MC");
                    Invoke("MC_In", 2);
                }
            }
            if (Application.loadedLevelName == "Theme2_1")
            {
                if (LevelManager.myScript.SelectedLevel == 4 || LevelManager.myScript.SelectedLevel == 3 ||
                    LevelManager.myScript.SelectedLevel == 9 || LevelManager.myScript.SelectedLevel == 7 ||
                    LevelManager.myScript.SelectedLevel == 14 || LevelManager.myScript.SelectedLevel == 12 ||
                    LevelManager.myScript.SelectedLevel == 17 || LevelManager.myScript.SelectedLevel == 19)
                {
                    Level_EnemyController.myScript.On_Boss();
                }

                if (LevelManager.myScript.SelectedLevel == 15 || LevelManager.myScript.SelectedLevel == 5)
                { Is_MissionComp = true; }
                else if (Count_KilledEnmy >= LevelManager.myScript.Level_EnemyCounts[LevelManager.myScript.SelectedLevel - 1] &&
                    Count_KilledEnmyBoss >= LevelManager.myScript.Level_EnemyBossCounts[LevelManager.myScript.SelectedLevel - 1])
                {
                    Is_MissionComp = true;
                    print("MC");
                    Invoke("MC_In", 2);
                }
            }
            if (Application.loadedLevelName == "Theme3_1")
            {
                if (LevelManager.myScript.SelectedLevel == 4 || LevelManager.myScript.SelectedLevel == 3 ||
                    LevelManager.myScript.SelectedLevel == 9 || LevelManager.myScript.SelectedLevel == 7 ||
                    LevelManager.myScript.SelectedLevel == 14 || LevelManager.myScript.SelectedLevel == 12 ||
                    LevelManager.myScript.SelectedLevel == 17 || LevelManager.myScript.SelectedLevel == 19)
                {
                    Level_EnemyController.myScript.On_Boss();
                }

                if (LevelManager.myScript.SelectedLevel == 15 || LevelManager.myScript.SelectedLevel == 5)
                { Is_MissionComp = true; }
                else if (Count_KilledEnmy >= LevelManager.myScript.Level_EnemyCounts[LevelManager.myScript.SelectedLevel - 1] &&
                    Count_KilledEnmyBoss >= LevelManager.myScript.Level_EnemyBossCounts[LevelManager.myScript.SelectedLevel - 1])
                {
                    Is_MissionComp = true;
                    print("MC");
                    Invoke("MC_In", 2);
                }
            }
        }
    }

    /// <summary>
    /// Completes unconditionally and schedules MC_In after two seconds. Unlike Check_MC it does not
    /// check Is_MissionComp first.
    /// </summary>
    public void LevelUp()
    {
        Is_MissionComp = true;
        print("MC");
        Invoke("MC_In", 2);
    }

    /// <summary>
    /// Builds the mission-complete screen and commits the results. It stops the game sound, plays
    /// the completion sound, records unlocks, animates the screen, then scores, awards stars,
    /// checks achievements and shows popups and an ad.
    /// </summary>
    void MC_In()
    {
        Is_MissionDone = true;
        SoundManager.myScript.Stop_AllSound();
        SoundManager.myScript.Stop_Ambience();
        SoundManager.myScript.Sound_LC.GetComponent<AudioSource>().Play();
        // Unlocks are recorded before ChkAch runs at the end, so the achievement totals already
        // include this completion.
        Check_UnLocked_Levels();
        // Tweens are staggered by delay: the backdrop appears at once, the title at 0.3 s and the
        // buttons from 0.4 to 0.7 s. This makes the screen build up in steps.
        iTween.FadeTo(Main_BG1.gameObject, iTween.Hash("alpha", 0.5,
                                                      "time", 0,
                                                      "delay", 0,
                                                      "easetype", iTween.EaseType.linear));

        iTween.MoveTo(Main_BG2.gameObject, iTween.Hash("x", -0.16,
                                                      "time", 0.5,
                                                      "islocal", true,
                                                      "delay", 0.1,
                                                      "easetype", iTween.EaseType.easeOutSine));

        iTween.MoveTo(Ttl_MC.gameObject, iTween.Hash("y", 0.16,
                                                      "time", 0.5,
                                                      "islocal", true,
                                                      "delay", 0.3,
                                                      "easetype", iTween.EaseType.easeOutSine));

        iTween.FadeTo(Panel_MC.gameObject, iTween.Hash("alpha", 0.5,
                                                      "time", 0,
                                                      "delay", 0.3,
                                                      "easetype", iTween.EaseType.linear));

        // Regular levels get the full stats and buttons. IntroScene shows only Home, placed lower
        // at y 0.35, with a fixed message in Text_Money, and saves Is_NewGame as "false".
        if (Application.loadedLevelName != "IntroScene")
        {

            iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("y", 0.89,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.4,
                                                          "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Btn_Next.gameObject, iTween.Hash("x", 0.485,
                                                           "y", 0.16,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.5,
                                                          "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Btn_Retry.gameObject, iTween.Hash("x", 0.2,
                                                            "y", 0.05,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.6,
                                                          "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Btn_Share.gameObject, iTween.Hash("x", 0.7,
                                                                    "y", 0.05,
                                                                  "time", 0.5,
                                                                  "islocal", true,
                                                                  "delay", 0.7,
                                                                  "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Btn_Like.gameObject, iTween.Hash("x", 0.485,
                                                           "y", 0.05,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.7,
                                                          "easetype", iTween.EaseType.easeOutSine));
            iTween.FadeTo(Text_Money.gameObject, iTween.Hash("alpha", 1,
                                                         "time", 0.2,
                                                         "delay", 0.5,
                                                         "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Text_Accuracy.gameObject, iTween.Hash("alpha", 1,
                                                             "time", 0.2,
                                                             "delay", 0.5,
                                                             "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Text_TtlKills.gameObject, iTween.Hash("alpha", 1,
                                                             "time", 0.2,
                                                             "delay", 0.5,
                                                             "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Text_HeadShot.gameObject, iTween.Hash("alpha", 1,
                                                             "time", 0.2,
                                                             "delay", 0.5,
                                                             "easetype", iTween.EaseType.linear));

            iTween.FadeTo(MC_Texts[0].gameObject, iTween.Hash("alpha", 1,
                                                              "time", 0.2,
                                                              "delay", 0.5,
                                                              "easetype", iTween.EaseType.linear));

            iTween.MoveTo(Btn_Hm.gameObject, iTween.Hash("y", 0.89,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.4,
                                                          "easetype", iTween.EaseType.easeOutSine));

        }
        else
        {

            iTween.MoveTo(Btn_Hm.gameObject, iTween.Hash("y", 0.35,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.4,
                                                          "easetype", iTween.EaseType.easeOutSine));

            Text_Money.text = "WELL DONE!\nDone a great job!!\nKeep on playing to Explore Great\nChalleges, This is Just Begining!!!";

            iTween.FadeTo(Text_Money.gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.2,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.linear));
             
            PlayerPrefs.SetString(MyGameEnums.Is_NewGame, "false");
        }

        // Hides the two blood overlays so they do not sit over the results.
        GUI_PlayerLifebar.myScript.Blood_Effects[0].gameObject.SetActive(false);
        GUI_PlayerLifebar.myScript.Blood_Effects[1].gameObject.SetActive(false);
        // Order matters here. Score_Calc fills TotalMoney, Level_Accuracy and Level_HeadShot,
        // which the count-ups, CheckForStars, Check_FullAccuracyLevels and Check_BestScore then
        // read. Calling it later would leave them working from zeros.
        Score_Calc();
        Check_LevelScore();
        PlayAreaController.myScript.PlayArea_Out();
        Effects.gameObject.SetActive(true);
        CheckForStars();
        Check_FullAccuracyLevels();
        Check_BestScore();
        Check_RatePopUp();
        CheckFor_UnlockAllPopUps();
        Btn_Video.gameObject.SetActive(true);
        ChkAch();
        PluginManager.Instance.ShowLevelCompletedInterstitialAd();

    }
    /// <summary>
    /// Reads lifetime totals from PlayerPrefs and requests every achievement whose threshold is
    /// met. It runs after every completion, so achievements already earned are requested again.
    /// Headshots have tiers at 30, 50 and 100: with 60 lifetime headshots, IDs 5 and 7 are
    /// requested.
    /// </summary>
    public void ChkAch()
    {
        if (PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels) >= 3)
        {
            PluginManager.Instance.UnlockAchievment("ACHIEVEMENT_ID_1");
        }
        if (PlayerPrefs.GetInt(MyGameEnums.TotalStars) >= 30)
        {
            PluginManager.Instance.UnlockAchievment("ACHIEVEMENT_ID_2");
        }
        if (PlayerPrefs.GetInt(MyGameEnums.Total_UlSinpers) >= 3)
        {
            PluginManager.Instance.UnlockAchievment("ACHIEVEMENT_ID_3");
        }
        if (PlayerPrefs.GetInt(MyGameEnums.Total_FullAccuracyLevels) >= 10)
        {
            PluginManager.Instance.UnlockAchievment("ACHIEVEMENT_ID_4");
        }
        if (PlayerPrefs.GetInt(MyGameEnums.Total_HeadShots) >= 30)
        {
            PluginManager.Instance.UnlockAchievment("ACHIEVEMENT_ID_5");
        }
        if (PlayerPrefs.GetInt(MyGameEnums.Total_CompleteThemes) >= 1)
        {
            PluginManager.Instance.UnlockAchievment("ACHIEVEMENT_ID_6");
        }
        if (PlayerPrefs.GetInt(MyGameEnums.Total_HeadShots) >= 50)
        {
            PluginManager.Instance.UnlockAchievment("ACHIEVEMENT_ID_7");
        }
        if (PlayerPrefs.GetInt(MyGameEnums.Total_HeadShots) >= 100)
        {
            PluginManager.Instance.UnlockAchievment("ACHIEVEMENT_ID_8");
        }
        if (PlayerPrefs.GetInt(MyGameEnums.Total_UlSinpers) >= 7)
        {
            PluginManager.Instance.UnlockAchievment("ACHIEVEMENT_ID_9");
        }
        // Needs both conditions: at least 10 unlocked snipers and at least 3 completed themes.
        if (PlayerPrefs.GetInt(MyGameEnums.Total_UlSinpers) >= 10 && PlayerPrefs.GetInt(MyGameEnums.Total_CompleteThemes) >= 3)
        {
            PluginManager.Instance.UnlockAchievment("ACHIEVEMENT_ID_10");
        }
    }

    /// <summary>
    /// Lights the stars named by StarCount. Each lit star fades to alpha 1 over 0.2 s and gets a
    /// 0.2 scale punch, with later stars delayed more. Codes not listed here, 0 included, light
    /// nothing but still log the level.
    /// </summary>
    public void ShowStars()
    {
        if (StarCount == 123)
        {
            iTween.FadeTo(Stars[0].gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.2,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Stars[1].gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.2,
                                                       "delay", 0.75,
                                                       "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Stars[2].gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.2,
                                                       "delay", 0.1,
                                                       "easetype", iTween.EaseType.linear));

            iTween.PunchScale(Stars[0].gameObject, iTween.Hash("x", 0.2,
                                                           "y", 0.2,
                                                       "time", 0.75,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.easeInBounce));
            iTween.PunchScale(Stars[1].gameObject, iTween.Hash("x", 0.2,
                                                           "y", 0.2,
                                                       "time", 0.75,
                                                       "delay", 0.75,
                                                       "easetype", iTween.EaseType.easeInBounce));
            iTween.PunchScale(Stars[2].gameObject, iTween.Hash("x", 0.2,
                                                           "y", 0.2,
                                                       "time", 0.75,
                                                       "delay", 1,
                                                       "easetype", iTween.EaseType.easeInBounce));
        }
        else if (StarCount == 12)
        {
            iTween.FadeTo(Stars[0].gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.2,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Stars[1].gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.2,
                                                       "delay", 0.75,
                                                       "easetype", iTween.EaseType.linear));

            iTween.PunchScale(Stars[0].gameObject, iTween.Hash("x", 0.2,
                                                           "y", 0.2,
                                                       "time", 0.75,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.easeInBounce));
            iTween.PunchScale(Stars[1].gameObject, iTween.Hash("x", 0.2,
                                                           "y", 0.2,
                                                       "time", 0.75,
                                                       "delay", 0.75,
                                                       "easetype", iTween.EaseType.easeInBounce));
        }
        else if (StarCount == 13)
        {
            iTween.FadeTo(Stars[0].gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.2,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.linear));

            iTween.FadeTo(Stars[2].gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.2,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.linear));

            iTween.PunchScale(Stars[0].gameObject, iTween.Hash("x", 0.2,
                                                           "y", 0.2,
                                                       "time", 0.75,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.easeInBounce));
            iTween.PunchScale(Stars[2].gameObject, iTween.Hash("x", 0.2,
                                                           "y", 0.2,
                                                       "time", 0.75,
                                                       "delay", 0.75,
                                                       "easetype", iTween.EaseType.easeInBounce));
        }
        else if (StarCount == 1)
        {
            iTween.FadeTo(Stars[0].gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.2,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.linear));

            iTween.PunchScale(Stars[0].gameObject, iTween.Hash("x", 0.2,
                                                           "y", 0.2,
                                                       "time", 0.75,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.easeInBounce));
        }
        print("Current Level : " + LevelManager.myScript.SelectedLevel);
    }

    /// <summary>
    /// Picks the star code from this run and saves it in the level's LevelStars entry. Both targets
    /// give 123, the headshot target alone gives 13, accuracy alone gives 12, and neither gives 1.
    /// TotalStars grows only when a code is written over a weaker one. When the saved code is
    /// already at least as good, most branches write nothing and show no stars. Scenes other than
    /// the three themes write nothing.
    /// </summary>
    void CheckForStars()
    {
        // The level's LevelStars slot: theme 2 adds 20, theme 3 adds 40.
        int slot = LevelManager.myScript.SelectedLevel - 1 + (Application.loadedLevelName == "Theme2_1" ? 20 : Application.loadedLevelName == "Theme3_1" ? 40 : 0);
        // The headshot target is Level_HeadShot - 1, where Score_Calc sets Level_HeadShot to the
        // level's enemy count: with 10 enemies, 9 headshots are enough. Here TotalStars gains 3
        // unless the saved code is already 123; the code is rewritten and shown either way.
        if (Level_Accuracy >= 75 && Count_HeadShots >= Level_HeadShot - 1)
        {
            if (Application.loadedLevelName == "Theme1_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1]) != 123)
                {
                    PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1], 123);

                    print("Got Dis");
                    PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 3);
                    StarCount = 123;
                    ShowStars();
                }
                else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1], 123); StarCount = 123; ShowStars(); }

            }
            else if (Application.loadedLevelName == "Theme2_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19]) != 123)
                {
                    PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19], 123);

                    print("Got Dis");
                    PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 3);
                    StarCount = 123;
                    ShowStars();
                }
                else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19], 123); StarCount = 123; ShowStars(); }
            }
            else if (Application.loadedLevelName == "Theme3_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39]) != 123)
                {
                    PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39], 123);

                    print("Got Dis");
                    PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 3);
                    StarCount = 123;
                    ShowStars();
                }
                else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39], 123); StarCount = 123; ShowStars(); }
            }
        }
        else if (Count_HeadShots >= Level_HeadShot - 1)
        {
            // Headshot-only branch. It does nothing if the saved code is 123 or 13. From 12 it
            // switches to 13 without adding stars; from 0 or 1 it writes 13 and adds 2. Example:
            // saved 1, this run gives 13, so TotalStars goes up by 2.
            if (Application.loadedLevelName == "Theme1_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1]) != 123 &&
                    PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1]) != 13)
                {
                    if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1]) != 12)
                    {
                        PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1], 13);

                        print("Got Dis");
                        StarCount = 13;
                        ShowStars();
                        PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 2);
                    }
                    else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1], 13); print("Got Dis"); StarCount = 13; ShowStars(); }
                }
            }
            else if (Application.loadedLevelName == "Theme2_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19]) != 123 &&
                    PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19]) != 13)
                {
                    if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19]) != 12)
                    {
                        PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19], 13);

                        print("Got Dis");
                        StarCount = 13;
                        ShowStars();
                        PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 2);
                    }
                    else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19], 13); print("Got Dis"); StarCount = 13; ShowStars(); }
                }
            }
            else if (Application.loadedLevelName == "Theme3_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39]) != 123 &&
                    PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39]) != 13)
                {
                    if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39]) != 12)
                    {
                        PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39], 13);

                        print("Got Dis");
                        StarCount = 13;
                        ShowStars();
                        PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 2);
                    }
                    else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39], 13); print("Got Dis"); StarCount = 13; ShowStars(); }
                }
            }
        }
        else if (Level_Accuracy >= 75)
        {
            // Mirror of the headshot-only branch for accuracy alone, with codes 12 and 13 swapped.
            // It does nothing on 123 or 12; a saved 13 becomes 12 with no change to the total, and
            // 0 or 1 becomes 12 with +2.
            if (Application.loadedLevelName == "Theme1_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1]) != 123 &&
                    PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1]) != 12)
                {
                    if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1]) != 13)
                    {
                        PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1], 12);

                        print("Got Dis");
                        StarCount = 12;
                        ShowStars();
                        PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 2);
                    }
                    else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1], 12); print("Got Dis"); StarCount = 12; ShowStars(); }
                }
            }
            else if (Application.loadedLevelName == "Theme2_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19]) != 123 &&
                    PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19]) != 12)
                {
                    if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19]) != 13)
                    {
                        PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19], 12);

                        print("Got Dis");
                        StarCount = 12;
                        ShowStars();
                        PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 2);
                    }
                    else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19], 12); print("Got Dis"); StarCount = 12; ShowStars(); }
                }
            }
            else if (Application.loadedLevelName == "Theme3_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39]) != 123 &&
                    PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39]) != 12)
                {
                    if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39]) != 13)
                    {
                        PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39], 12);

                        print("Got Dis");
                        StarCount = 12;
                        ShowStars();
                        PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 2);
                    }
                    else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39], 12); print("Got Dis"); StarCount = 12; ShowStars(); }
                }
            }
        }
        else if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[slot]) != 123 &&
           PlayerPrefs.GetInt(MyGameEnums.LevelStars[slot]) != 1)
        {
            // Neither target met. The outer test on slot reads the same entry as the per-theme
            // tests below. A saved 123 or 1 means nothing is written and no stars show; otherwise
            // 1 is written, one star shows and TotalStars gains 1.
            if (Application.loadedLevelName == "Theme1_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1]) != 123 &&
                    PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1]) != 1)
                {
                    PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1], 1);

                    print("Got Dis");
                    StarCount = 1;
                    ShowStars();
                    PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 1);
                }

                else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel - 1], 1); StarCount = 1; ShowStars(); }
            }
            else if (Application.loadedLevelName == "Theme2_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19]) != 123 &&
                    PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19]) != 1)
                {
                    PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19], 1);

                    print("Got Dis");
                    StarCount = 1;
                    ShowStars();
                    PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 1);
                }

                else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 19], 1); StarCount = 1; ShowStars(); }
            }
            else if (Application.loadedLevelName == "Theme3_1")
            {
                if (PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39]) != 123 &&
                    PlayerPrefs.GetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39]) != 1)
                {
                    PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39], 1);

                    print("Got Dis");
                    StarCount = 1;
                    ShowStars();
                    PlayerPrefs.SetInt(MyGameEnums.TotalStars, PlayerPrefs.GetInt(MyGameEnums.TotalStars) + 1);
                }

                else { PlayerPrefs.SetInt(MyGameEnums.LevelStars[LevelManager.myScript.SelectedLevel + 39], 1); StarCount = 1; ShowStars(); }
            }
        }

        print("Selected Level :" + LevelManager.myScript.SelectedLevel);
    }

    /// <summary>
    /// Saves and pushes TotalMoney to the leaderboard only on a strict improvement. With a stored
    /// best of 700, a run worth 700 changes nothing, while 701 is saved and pushed.
    /// </summary>
    void Check_BestScore()
    {
        if (PlayerPrefs.GetInt(MyGameEnums.BestLevelScore) < TotalMoney)
        {
            PlayerPrefs.SetInt(MyGameEnums.BestLevelScore, TotalMoney);
			PluginManager.Instance.PushScoreToLeaderboard("LEADERBOARD_ID", TotalMoney);
            print("Best Level Score Pushed");
        }
    }
    void Shake()
    {
        Is_CamShake = true;
    }
    /// <summary>
    /// Picks failure message 1 if the timer ran out and 0 otherwise. Call_LfRejectdVideo runs this
    /// by name through Invoke.
    /// </summary>
    public void Calling_Lf()
    {
        LF_In(TimerScript.myScript.Is_LevelFailByTime ? 1 : 0);
    }

    /// <summary>
    /// Shows the single-gun popup when sniper entry 5 is stored as the string "false" and the
    /// all-guns popup is not already active, so the two popups never open together from here.
    /// </summary>
    public void CallSingleGunPopUp() //display only when mission fail
    {
        if ((PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[5]) == "false") && UnlockAllGunsPopUp.activeInHierarchy == false)
        {
            SingleGunPopUp.SetActive(true);
            Debug.LogError("SingleGun");
        }
    }
    /// <summary>
    /// Builds the failure screen once. Later calls, and any call after completion, do nothing.
    /// Regular levels get the full screen, gun offers and a fail count; IntroScene gets a simpler
    /// screen.
    /// </summary>
    public void LF_In(int TextCount)
    {
        if(!Is_MissionFail && !Is_MissionComp && Application.loadedLevelName!= "IntroScene")
        {
            print("This is LF");
            Is_MissionFail = true;
            Count_LevelFail++;
            // On the 3rd, 6th, 9th and later multiples of three failures, sniper entries 1 to 9
            // are scanned. Each entry stored as "false" schedules its own Gun_Popup_On two seconds
            // out, so three locked entries lead to three identical activations, and none schedules
            // nothing.
            if(Count_LevelFail%3 == 0)
            {
                for(int i = 1; i <= 9; i++)
                {
                    if(PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[i]) == "false")
                    {
                        SingleGunPopUp.SetActive(false);
                        Invoke("Gun_Popup_On", 2);
                        
                    }
                }
            }
            // Runs two seconds later on every failure. It shows nothing if the all-guns popup is
            // active by then.
            Invoke("CallSingleGunPopUp", 2);
            SoundManager.myScript.Stop_AllSound();
            SoundManager.myScript.Stop_Ambience();
            Invoke("Play_LfSound", 0);
            iTween.FadeTo(Main_BG1.gameObject, iTween.Hash("alpha", 0.5,
                                                          "time", 0,
                                                          "delay", 0,
                                                          "easetype", iTween.EaseType.linear));

            iTween.MoveTo(Main_BG2.gameObject, iTween.Hash("x", -0.16,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.1,
                                                          "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Ttl_Lf.gameObject, iTween.Hash("y", 0.26,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.3,
                                                          "easetype", iTween.EaseType.easeOutSine));

            iTween.FadeTo(Panel_LF.gameObject, iTween.Hash("alpha", 0.5,
                                                          "time", 0,
                                                          "delay", 0.3,
                                                          "easetype", iTween.EaseType.linear));

            // TextCount must be a valid Lf_Text index; Calling_Lf passes 0 or 1.
            iTween.FadeTo(Lf_Text[TextCount].gameObject, iTween.Hash("alpha", 0.5,
                                                              "time", 0,
                                                              "delay", 0.3,
                                                              "easetype", iTween.EaseType.linear)); 

            iTween.MoveTo(Btn_Hm.gameObject, iTween.Hash("y", 0.89,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.4,
                                                          "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("y", 0.89,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.4,
                                                          "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Btn_Retry_LF.gameObject, iTween.Hash("y", 0.12,
                                                            "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.5,
                                                          "easetype", iTween.EaseType.easeOutSine));

            PluginManager.Instance.ShowLevelFailedInterstitialAd();

        }
        else if (!Is_MissionFail && !Is_MissionComp)
        {
            // IntroScene failure: reuses Panel_MC, moves Home to y 0.15, shows a fixed message and
            // saves Is_NewGame as "false". Both branches end with the failure interstitial ad.
            Is_MissionFail = true;
            iTween.FadeTo(Main_BG1.gameObject, iTween.Hash("alpha", 0.5,
                                                          "time", 0,
                                                          "delay", 0,
                                                          "easetype", iTween.EaseType.linear));

            iTween.MoveTo(Main_BG2.gameObject, iTween.Hash("x", -0.16,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.1,
                                                          "easetype", iTween.EaseType.easeOutSine));

            iTween.MoveTo(Ttl_Lf.gameObject, iTween.Hash("y", 0.26,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.3,
                                                          "easetype", iTween.EaseType.easeOutSine));

            iTween.FadeTo(Panel_MC.gameObject, iTween.Hash("alpha", 0.5,
                                                          "time", 0,
                                                          "delay", 0.3,
                                                          "easetype", iTween.EaseType.linear));

            SoundManager.myScript.Stop_AllSound();
            SoundManager.myScript.Stop_Ambience();
            Invoke("Play_LfSound", 0);

            iTween.MoveTo(Btn_Hm.gameObject, iTween.Hash("y", 0.15,
                                                          "time", 0.5,
                                                          "islocal", true,
                                                          "delay", 0.4,
                                                          "easetype", iTween.EaseType.easeOutSine));

            Text_Money.text = "Nice Try!\nDone a great job!!\nKeep on playing to Explore Great\nChalleges, This is Just Begining!!!";

            iTween.FadeTo(Text_Money.gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.2,
                                                       "delay", 0.5,
                                                       "easetype", iTween.EaseType.linear));

            PlayerPrefs.SetString(MyGameEnums.Is_NewGame, "false");
            PluginManager.Instance.ShowLevelFailedInterstitialAd();
        }

    }

    public void Play_LfSound()
    {
        SoundManager.myScript.Sound_LF.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Copies EnemyLife into the life bar's percentage and makes the bar and name visible.
    /// Check_EnemyLife_Off hides the bar again by setting alpha 0, so the two calls can alternate
    /// freely.
    /// </summary>
    public void Check_EnemyLife_On()
    {
        ((GUI_LifeBar)LifewBar2_Enemy.GetComponent(typeof(GUI_LifeBar))).mf_Percentage = EnemyLife;
        LifewBar1_Enemy.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        LifewBar2_Enemy.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        Text_EnemyName.gameObject.SetActive(true);
    }

    public void Check_EnemyLife_Off()
    {
        LifewBar1_Enemy.color = new Color(0.5f, 0.5f, 0.5f, 0f);
        LifewBar2_Enemy.color = new Color(0.5f, 0.5f, 0.5f, 0f);
        Text_EnemyName.gameObject.SetActive(false);
    }

    /// <summary>
    /// Starts four count-ups, each adding 1 per tick until it reaches its target and then
    /// cancelling itself by name. Kills and headshots tick every 0.2 s, so 20 kills take about 4 s.
    /// Accuracy ticks every 0.02 s, so 75% takes about 1.5 s, and money ticks every 0.001 s.
    /// </summary>
    void Check_LevelScore()
    {
        InvokeRepeating("Calling_TextEffect1", 0.2f, 0.2f);
        InvokeRepeating("Calling_TextEffect2", 0.2f, 0.2f);
        InvokeRepeating("Calling_TextEffect3", 0.001f, 0.001f);
        InvokeRepeating("Calling_TextEffect4", 0.02f, 0.02f);
    }
    /// <summary>
    /// Advances the saved unlock frontier of the current theme. If the completed level equals the
    /// stored count, the count and Total_UlLevels each rise by 1: with a count of 5, finishing
    /// level 5 makes it 6, while replaying level 3 changes nothing. Every completion of level 20,
    /// replays included, adds one to Total_CompleteThemes.
    /// </summary>
    void Check_UnLocked_Levels()
    {
        if (Application.loadedLevelName == "Theme1_1")
        {
            if (LevelManager.myScript.SelectedLevel <= 20)
            {
                if (LevelManager.myScript.SelectedLevel == PlayerPrefs.GetInt(MyGameEnums.Ul_Level1_Count))
                {
                    PlayerPrefs.SetInt(MyGameEnums.Ul_Level1_Count, (PlayerPrefs.GetInt(MyGameEnums.Ul_Level1_Count) + 1));
                    PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels, (PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels) + 1));
                    print(" Unlocked Level : " + PlayerPrefs.GetInt(MyGameEnums.Ul_Level1_Count));

                }
                if (LevelManager.myScript.SelectedLevel == 20)
                {
                    PlayerPrefs.SetInt(MyGameEnums.Total_CompleteThemes, (PlayerPrefs.GetInt(MyGameEnums.Total_CompleteThemes) + 1));
                }
            }
        }
        else if (Application.loadedLevelName == "Theme2_1")
        {
            if (LevelManager.myScript.SelectedLevel <= 20)
            {
                if (LevelManager.myScript.SelectedLevel == PlayerPrefs.GetInt(MyGameEnums.Ul_Level2_Count))
                {
                    PlayerPrefs.SetInt(MyGameEnums.Ul_Level2_Count, (PlayerPrefs.GetInt(MyGameEnums.Ul_Level2_Count) + 1));
                    PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels, (PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels) + 1));
                    print(" Unlocked Level : " + PlayerPrefs.GetInt(MyGameEnums.Ul_Level2_Count));

                }
                if (LevelManager.myScript.SelectedLevel == 20)
                {
                    PlayerPrefs.SetInt(MyGameEnums.Total_CompleteThemes, (PlayerPrefs.GetInt(MyGameEnums.Total_CompleteThemes) + 1));
                }
            }
        }
        else if (Application.loadedLevelName == "Theme3_1")
        {
            if (LevelManager.myScript.SelectedLevel <= 20)
            {
                if (LevelManager.myScript.SelectedLevel == PlayerPrefs.GetInt(MyGameEnums.Ul_Level3_Count))
                {
                    PlayerPrefs.SetInt(MyGameEnums.Ul_Level3_Count, (PlayerPrefs.GetInt(MyGameEnums.Ul_Level3_Count) + 1));
                    PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels, (PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels) + 1));
                    print(" Unlocked Level : " + PlayerPrefs.GetInt(MyGameEnums.Ul_Level3_Count));
                }
                if (LevelManager.myScript.SelectedLevel == 20)
                {
                    PlayerPrefs.SetInt(MyGameEnums.Total_CompleteThemes, (PlayerPrefs.GetInt(MyGameEnums.Total_CompleteThemes) + 1));
                }
            }
        }
        print(" Unlocked Level : " + LevelManager.myScript.SelectedLevel);
        print(" Unlocked Level : " + PlayerPrefs.GetInt(MyGameEnums.Ul_Level1_Count));
    }
    /// <summary>
    /// The target is re-read from the fields on every tick rather than fixed when counting starts.
    /// </summary>
    void Calling_TextEffect1()
    {
        TextEffect1((Count_KilledEnmy + Count_KilledEnmyBoss), Text_TtlKills);
    }
    void Calling_TextEffect2()
    {
        TextEffect2(Count_HeadShots, Text_HeadShot);
    }
    void Calling_TextEffect3()
    {
        TextEffect3(TotalMoney, Text_Money);
    }
    /// <summary>
    /// Uses the same integer formula as Score_Calc, recomputed on every tick.
    /// </summary>
    void Calling_TextEffect4()
    {
        TextEffect4((((Count_KilledEnmy + Count_KilledEnmyBoss) * 100) / Count_FiredBullets), Text_Accuracy);
    }
    /// <summary>
    /// Values currently on screen for each count-up. They start at 0 and are never reset in this
    /// class, so each manager instance counts up once.
    /// </summary>
    int MyCount;
    int MyCount2;
    int MyCount3;
    int MyCount4;
    /// <summary>
    /// One tick: adds 1 and shows the new value while it is below Count, then cancels its own
    /// repeat once reached. With a Count of 0 it cancels on the first tick and leaves the text
    /// unchanged.
    /// </summary>
    void TextEffect1(int Count, GUIText MyText)
    {
        if (MyCount < Count)
        {
            MyCount++;
            MyText.text = "" + MyCount;
        }
        else
        {
            CancelInvoke("Calling_TextEffect1");
        }
    }
    void TextEffect2(int Count, GUIText MyText)
    {
        if (MyCount2 < Count)
        {
            MyCount2++;
            MyText.text = "" + MyCount2;
        }
        else
        {
            CancelInvoke("Calling_TextEffect2");
        }
    }
    void TextEffect3(int Count, GUIText MyText)
    {
        if (MyCount3 < Count)
        {
            MyCount3++;
            MyText.text = "" + MyCount3;
        }
        else
        {
            CancelInvoke("Calling_TextEffect3");
        }
    }
    /// <summary>
    /// Same step as the others but takes a float target and appends a percent sign, so 75 shows as
    /// "75%".
    /// </summary>
    void TextEffect4(float Count, GUIText MyText)
    {
        if (MyCount4 < Count)
        {
            MyCount4++;
            MyText.text = "" + MyCount4 + "%";
        }
        else
        {
            CancelInvoke("Calling_TextEffect4");
        }
    }

    /// <summary>
    /// Cash earned this mission, set by Score_Calc and also used as the best-score value.
    /// </summary>
    public int TotalMoney;
    /// <summary>
    /// Headshot target used for stars. It is set to the level's regular enemy count, and
    /// CheckForStars accepts one fewer headshot than that.
    /// </summary>
    public int Level_HeadShot;
    /// <summary>
    /// Example: level money 500 with 4 headshots gives 500 + 4 × 50 = 700. Nine kills from 12
    /// bullets gives 900 / 12 = 75 by integer division, just enough for the accuracy star.
    /// IntroScene skips all of this and leaves the values at 0.
    /// </summary>
    public void Score_Calc()
    {
        if (Application.loadedLevelName != "IntroScene")
        {
            TotalMoney = LevelManager.myScript.Level_Money[LevelManager.myScript.SelectedLevel - 1] + (Count_HeadShots * 50);
            Level_Accuracy = ((Count_KilledEnmy + Count_KilledEnmyBoss) * 100) / Count_FiredBullets;
            Level_HeadShot = LevelManager.myScript.Level_EnemyCounts[LevelManager.myScript.SelectedLevel - 1];
            // TotalMoney is added to the saved Total_Cash on every completion, replays included.
            PlayerPrefs.SetInt(MyGameEnums.Total_Cash, PlayerPrefs.GetInt(MyGameEnums.Total_Cash) + TotalMoney);
            print("Total Money :" + PlayerPrefs.GetInt(MyGameEnums.Total_Cash));
        }
    }

    /// <summary>
    /// Counts a full-accuracy level when every bullet killed, for example 10 kills from 10 bullets.
    /// Each such completion adds 1, replays included.
    /// </summary>
    public void Check_FullAccuracyLevels()
    {
        if (Level_Accuracy >= 100)
        {
            PlayerPrefs.SetInt(MyGameEnums.Total_FullAccuracyLevels, PlayerPrefs.GetInt(MyGameEnums.Total_FullAccuracyLevels) + 1);
        }
    }

    /// <summary>
    /// Static flag set when the rate popup's No is tapped, so it survives scene reloads.
    /// </summary>
    public static bool Is_RatePopUPOnGame;
    /// <summary>
    /// On levels 5, 12 and 20 of any theme, asks NativePopUp to show its share prompt.
    /// </summary>
    public void Check_RatePopUp()
    {
        if (LevelManager.myScript.SelectedLevel == 5 || LevelManager.myScript.SelectedLevel == 12 || LevelManager.myScript.SelectedLevel == 20)
        {
            NativePopUp.myScript.Show_Share();
        }
    }
    /// <summary>
    /// Opens the rate popup and sets Is_PopUpShowing, which blocks the result buttons. Yes is shown
    /// almost at once, while No and Later start fading only after 3 s. Because taps need alpha 0.5,
    /// they accept input only once their fade ends, at about 3.5 s.
    /// </summary>
    public void Rate_Popup_On()
    {
        Is_PopUpShowing = true;
        iTween.FadeTo(BlackPngRate.gameObject, iTween.Hash("alpha", 0.45, "time", 0.2, "delay", 0,"easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Rate.gameObject, iTween.Hash("alpha", 0.5, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(Panel_Rate.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.easeOutBounce));
        iTween.FadeTo(Btn_YesRate.gameObject, iTween.Hash("alpha", 0.5, "time", 0, "delay", 0.3, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_NoRate.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 3, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_LaterRate.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 3, "easetype", iTween.EaseType.linear));
        SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Pending fades on No and Later are stopped first, so a delayed fade-in cannot bring them back
    /// after the popup has closed. Every part is then faded out and the panel scaled back down.
    /// </summary>
    public void Rate_Popup_Off()
    {
        iTween.Stop(Btn_NoRate.gameObject); iTween.Stop(Btn_LaterRate.gameObject);

        iTween.FadeTo(BlackPngRate.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Rate.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(Panel_Rate.gameObject, iTween.Hash("x", -0.472, "y", -0.3895, "time", 0.3, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_YesRate.gameObject, iTween.Hash("alpha",0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_NoRate.gameObject, iTween.Hash("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_LaterRate.gameObject, iTween.Hash("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
        Is_PopUpShowing = false;
    }

    /// <summary>
    /// Opens the share popup with the same backdrop, panel and blocking as the rate popup, but both
    /// buttons appear after about 0.3 s.
    /// </summary>
    public void Share_Popup_On()
    {
        Is_PopUpShowing = true;
        iTween.FadeTo(BlackPngRate.gameObject, iTween.Hash("alpha", 0.45, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Share.gameObject, iTween.Hash("alpha", 0.5, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(Panel_Share.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.easeOutBounce));
        iTween.FadeTo(Btn_ShareBtn.gameObject, iTween.Hash("alpha", 0.5, "time", 0, "delay", 0.3, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Cancel.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.3, "easetype", iTween.EaseType.linear));
        SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Closes the share popup and clears Is_PopUpShowing, which re-enables the result buttons.
    /// </summary>
    public void Share_Popup_Off()
    {
        iTween.FadeTo(BlackPngRate.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_Share.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(Panel_Share.gameObject, iTween.Hash("x", -0.472, "y", -0.3895, "time", 0.3, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_ShareBtn.gameObject, iTween.Hash("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_Cancel.gameObject, iTween.Hash("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
        Is_PopUpShowing = false;
    }

    /// <summary>
    /// Swaps the GameObject popups, activating the all-guns one and hiding the single-gun one. It
    /// does not set Is_PopUpShowing.
    /// </summary>
    public void Gun_Popup_On()
    {
        UnlockAllGunsPopUp.SetActive(true);
        SingleGunPopUp.SetActive(false);
        SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Fades out the GUITexture gun popup parts and clears Is_PopUpShowing. It leaves
    /// UnlockAllGunsPopUp's active state unchanged.
    /// </summary>
    public void Gun_Popup_Off()
    {
        iTween.FadeTo(BlackPngRate.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Panel_UnLckAllGuns.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(Panel_UnLckAllGuns.gameObject, iTween.Hash("x", -0.472, "y", -0.3895, "time", 0.3, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_YesGun.gameObject, iTween.Hash("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.FadeTo(Btn_NoGun.gameObject, iTween.Hash("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
        SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
        Is_PopUpShowing = false;
    }

    /// <summary>
    /// The two level lists share no member, so a single completion triggers at most one of the two
    /// NativePopUp prompts.
    /// </summary>
    public void CheckFor_UnlockAllPopUps()
    {
        if (LevelManager.myScript.SelectedLevel == 3 || LevelManager.myScript.SelectedLevel == 6 || LevelManager.myScript.SelectedLevel == 9 ||
            LevelManager.myScript.SelectedLevel == 14 || LevelManager.myScript.SelectedLevel == 17)
        {
            NativePopUp.myScript.UnLockAllLevels();
        }
        if (LevelManager.myScript.SelectedLevel == 4 || LevelManager.myScript.SelectedLevel == 7 || LevelManager.myScript.SelectedLevel == 11 ||
            LevelManager.myScript.SelectedLevel == 15 || LevelManager.myScript.SelectedLevel == 19)
        {
            NativePopUp.myScript.UnLockAllChar();
        }
    }
}
