/*
 * Sets up a level scene for the current level number and holds that level's data for other
 * scripts. Awake picks the level, stores the instance in a static field, and calls Check_Theme_On
 * to switch on a day or night setting. It then fills the per-level tables (time, goal text,
 * reward, boss name, enemy counts), using scene-specific tables for the three theme scenes. It
 * also records a one-time visit flag. SetTargets and Check_Level_On read SelectedLevel and these
 * tables later, so they need Awake to have run first.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	/// <summary>
	/// Set in Awake, so other scripts can reach the running instance; if more than one instance
	/// wakes, the last one wins.
	/// </summary>
	public static LevelManager myScript;
	/// <summary>
	/// Level numbers are 1-based, and every per-level array is read at SelectedLevel-1, so levels
	/// 1–20 map to indices 0–19.
	/// </summary>
	public int SelectedLevel;
	public GUIText Text_Target;
	public GUIText Text_BossName;
	public GUIText Text_TargetMoney;
	public string[] Level_BossName;
	public int[] Level_Time;
	public int[] Level_Money;
	public string[] Level_Target1;
	public string[] Level_Target2;
	public string[] Level_Target3;
	public GameObject Levels_Obj;
	/// <summary>
	/// Indices 0–19 are read as SelectedLevel-1; Check_Level_On also reads index 20, so this needs
	/// at least 21 entries.
	/// </summary>
	public GameObject[] Levels_Objs;
	public int[] Level_EnemyCounts;
	public int[] Level_EnemyBossCounts;
	/// <summary>
	/// Index 0 is switched on for odd levels (day fog) and index 1 for even levels (night fog).
	/// </summary>
	public GameObject[] Theme_Obj;
	/// <summary>
	/// One entry per level; the camera copies the position and rotation of entry SelectedLevel-1.
	/// </summary>
	public GameObject[] Cam_Pos;
	public GameObject GameCamera;
	public Material SkyBox_Day1;
	public Material SkyBox_Night1;
	public Material SkyBox_Day2;
	public Material SkyBox_Night2;
	public Material SkyBox_Day3;
	public Material SkyBox_Night3;
	public Color Fog_Day;
	public Color Fog_Night;
	public Color Fog_Day2;
	public Color Fog_Night2;
	public Color Fog_Day3;
	public Color Fog_Night3;
	void Awake () {
		myScript = this;
		// Level 1 is forced only on a first run (no new-game key) inside the intro scene; every
		// other case uses the stored level.
		if(!PlayerPrefs.HasKey(MyGameEnums.Is_NewGame) && Application.loadedLevelName == "IntroScene")
			SelectedLevel = 1;
		else
			SelectedLevel = PlayerPrefs.GetInt(MyGameEnums.Selected_Level);
		
		Debug.Log("SelectedLevel ;" + SelectedLevel);
		
		// Runs before the tables below are filled; that order is fine because Check_Theme_On reads
		// only SelectedLevel and inspector-assigned fields.
		Check_Theme_On ();
		print ("Present Level : " + SelectedLevel);
		// Shared by all three scenes. This replaces any inspector value, as do the goal-text
		// arrays below.
		Level_Time = new int[] {120, 120, 120, 150, 60, 150, 180, 180, 200, 90, 240, 240, 240, 260, 75, 280, 300, 320, 320, 360};
		// The leading newlines shift the goal text down inside its GUIText. Theme1_1 reads this
		// array, Theme2_1 reads Level_Target2, and Theme3_1 reads Level_Target3.
		Level_Target1 = new string[] {"\n\nWipe All '3' Enemies Out!",
			"\n\nWipe All Enemies Out!", 
			"\n\n\nKill Enemies To Elicit The Boss\nAnd Strike Him!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit\nThe Boss And Strike Him!",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nWipe All Enemies Out!",
			"\n\nWipe All Enemies Out!", 
			"\n\n\nKill Enemies To Elicit\nThe Boss And Strike Him!",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit\nThe Boss And Strike Him!",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nWipe All Enemies Out!"
		};
		
		Level_Target2 = new string[] {"\n\nWipe All '3' Enemies Out!", "\n\nWipe All Enemies Out!", "\n\n\nKill Enemies To Elicit The Boss\nAnd Strike Him!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible", "\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit\nThe Boss And Strike Him!",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nWipe All Enemies Out!",
			"\n\nWipe All Enemies Out!", 
			"\n\n\nKill Enemies TElicit\nThe Boss And Strike Him!",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit\nThe Boss And Strike Him!",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nResist Enemies'\nFire Until The Clock Stop!"
		};
		
		Level_Target3 = new string[] {"\n\nWipe All '3' Enemies Out!",
			"\n\nWipe All Enemies Out!", 
			"\n\n\nKill Enemies To Elicit The Boss\nAnd Strike Him!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies TO Elicit\nThe Boss And Strike Him!",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nWipe All Enemies Out!",
			"\n\nWipe All Enemies Out!", 
			"\n\n\nKill Enemies TO Elicit\nThe Boss And Strike Him!",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nShoot Down Those Fleeing Enemies\nAs Much As Possible",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies TO Elicit\nThe Boss And Strike Him!",
			"\n\nWipe All Enemies Out!",
			"\n\n\nKill Enemies To Elicit The Boss,\nThen Kill Him Before He Flee!",
			"\n\nResist Enemies'\nFire Until The Clock Stop!"
		};

		// Only these three scene names get reward, boss and enemy tables; in any other scene those
		// arrays keep their inspector values.
		if(Application.loadedLevelName == "Theme1_1")
		{
			Level_Money = new int[] {150, 250, 300, 350, 350, 300, 300, 350, 350, 500, 350, 350, 400, 400, 450, 400, 400, 450, 450, 600};
			// A single space marks a level with no boss, and SetTargets tests for exactly that
			// string.
			Level_BossName = new string[] {" ", " ", "NICKY MAREZZO", "HARVEY MORAN", " ", " ", "JOE CASSIDY", " ", "FRED SIEGEL"," "," ","ABE LUCIANO"," ","EDDIE ANGLIN"," "," ","VINCENT MCNAULTY"," ","SANTO ANDERSON"," "};
			Level_EnemyCounts = new int[] {3, 4, 4, 4, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 10, 7, 4, 5, 5, 5};
			// The 1 entries sit at the same indices as the non-blank boss names (2, 3, 6, 8, 11,
			// 13, 16, 18).
			Level_EnemyBossCounts = new int[] {0, 0, 1, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0};
		}
		if(Application.loadedLevelName ==  "Theme2_1")
		{
			Level_Money = new int[] {150, 250, 300, 350, 350, 300, 300, 350, 350, 500, 350, 350, 400, 400, 450, 400, 400, 450, 450, 600};
			Level_BossName = new string[] {" ", " ", "MOLLY FINNEGAN", "SADIE BARKER", " ", " ", "KATE FLOYD", " ", "BENNIE AXLER"," "," ","GORDON ASHLEY"," ","SALVATORE CALLOWAY"," "," ","ANGELO VITI"," ","PHILLIP MOSELEY"," "};
			Level_EnemyCounts = new int[] {3, 4, 4, 4, 5, 5, 5, 5, 4, 4, 5, 5, 4, 5, 10, 7, 3, 5, 5, 5};
			Level_EnemyBossCounts = new int[] {0, 0, 1, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0};
		}
		if(Application.loadedLevelName == "Theme3_1")
		{
			Level_Money = new int[] {150, 250, 300, 350, 350, 300, 300, 350, 350, 500, 350, 350, 400, 400, 450, 400, 400, 450, 450, 600};
			Level_BossName = new string[] {" ", " ", "PAUL CUCCINNI", "JACKIE O'CONNOR", " ", " ", "CHARLES VITORELLO", " ", "FRANKIE REARDON"," "," ","CARMINE LUCIANO"," ","AL SHAGGINAW"," "," ","TOMMY CALDWELL"," ","LESTER BARKER"," "};
			Level_EnemyCounts = new int[] {3, 4, 4, 4, 5, 5, 5, 5, 4, 5, 5, 4, 5, 4, 10, 7,4 , 7, 3, 5};
			Level_EnemyBossCounts = new int[] {0, 0, 1, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0, 0, 1, 0, 1, 0};
		}

		// The page report to PluginManager happens only on Android builds.
		if(Application.platform == RuntimePlatform.Android)
		{
			PluginManager.Instance.SetReachedPage(AnalyticsHandler_CaltaVo.Page.Game_Page);
		}

		// Called last, after SelectedLevel is final, because the flag key is built from it.
		InGame_Tracking();
	}
	/// <summary>
	/// Sets a per-scene, per-level PlayerPrefs flag the first time that level is played in that
	/// scene. On later plays the flag is already 1, so nothing is written or logged.
	/// </summary>
	public void InGame_Tracking()
	{
		// The key joins a scene prefix and the level number, so level 7 in Theme1_1 uses "SC1LV7".
		// GetInt defaults to 0 when the key is absent, which is what makes a first visit match.
		if(Application.loadedLevelName == "Theme1_1" && PlayerPrefs.GetInt("SC1LV" + myScript.SelectedLevel,0) == 0)
		{
			// Uses myScript rather than this; it is the same object here, because Awake assigns
			// myScript before calling this method.
			PlayerPrefs.SetInt("SC1LV" + myScript.SelectedLevel,1);

			Debug.Log("done tracking for SC1 level No=" + myScript.SelectedLevel);
		}
		if(Application.loadedLevelName == "Theme2_1" && PlayerPrefs.GetInt("SC2LV" + myScript.SelectedLevel,0) == 0)
		{
			PlayerPrefs.SetInt("SC2LV" + myScript.SelectedLevel,1);
			Debug.Log("done tracking for SC2LV level No=" + myScript.SelectedLevel);
		}
		
		if(Application.loadedLevelName == "Theme3_1" && PlayerPrefs.GetInt("SC3LV" + myScript.SelectedLevel,0) == 0)
		{
			PlayerPrefs.SetInt("SC3LV" + myScript.SelectedLevel,1);
			Debug.Log("done tracking for SC1 level No=" + myScript.SelectedLevel);
		}
	}
	/// <summary>
	/// Writes the current level's goal, reward and boss name into the GUI texts for whichever theme
	/// scene is loaded. In any other scene it does nothing. SelectedLevel must be 1–20.
	/// </summary>
	public void SetTargets()
	{
		if(Application.loadedLevelName == "Theme1_1")
		{
			Text_Target.text = Level_Target1[SelectedLevel-1];
			// For example, level 3 reads index 2, which holds 300, so the text shows "+300".
			Text_TargetMoney.text = "+" + Level_Money[SelectedLevel-1];
			// Levels with no boss leave Text_BossName unchanged rather than clearing it. A named
			// boss is wrapped in pairs of single quotes.
			if(Level_BossName[SelectedLevel-1] != " ")
				Text_BossName.text = "''" + Level_BossName[SelectedLevel-1] + "''";
		}
		if(Application.loadedLevelName == "Theme2_1")
		{
			Text_Target.text = Level_Target2[SelectedLevel-1];
			Text_TargetMoney.text = "+" + Level_Money[SelectedLevel-1];
			if(Level_BossName[SelectedLevel-1] != " ")
				Text_BossName.text = "''" + Level_BossName[SelectedLevel-1] + "''";
		}
		if(Application.loadedLevelName == "Theme3_1")
		{
			Text_Target.text = Level_Target3[SelectedLevel-1];
			Text_TargetMoney.text = "+" + Level_Money[SelectedLevel-1];
			if(Level_BossName[SelectedLevel-1] != " ")
				Text_BossName.text = "''" + Level_BossName[SelectedLevel-1] + "''";
		}	
	}
	void Start () {
		PluginManager.Instance.RequestInterstitial(0);
	}
	
	void Update () {
	
	}
	/// <summary>
	/// Only activates the chosen level object and never turns others off. When help is requested,
	/// index 20 is used instead of the level's own entry.
	/// </summary>
	public void Check_Level_On()
	{
		if(PlayerPrefs.GetString(MyGameEnums.Help_Need) == "true")
			Levels_Objs[20].gameObject.SetActive(true);
		else
			Levels_Objs[SelectedLevel - 1].gameObject.SetActive(true);
	}
	/// <summary>
	/// Activates a theme object, moves the camera to the level's preset pose, sets the fog colour
	/// and starts looping music. When SoundManager.myScript is null, all of this happens without
	/// sound.
	/// </summary>
	public void Check_Theme_On()
	{
		// This first-run branch does not return. In a theme scene the branch below still runs, so
		// on even levels both Theme_Obj entries end up active and the night fog replaces Fog_Day.
		if(!PlayerPrefs.HasKey(MyGameEnums.Is_NewGame))
		{
			Theme_Obj[0].gameObject.SetActive(true);
			GameCamera.transform.position = Cam_Pos[SelectedLevel-1].transform.position;
			GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel-1].transform.eulerAngles;
			RenderSettings.fogColor = Fog_Day;
			if(SoundManager.myScript != null)
			{
				SoundManager.myScript.Sound_Theme1_1.GetComponent<AudioSource>().Play();
				SoundManager.myScript.Sound_Theme1_1.GetComponent<AudioSource>().loop = true;
				SoundManager.myScript.Sound_Helicopter.GetComponent<AudioSource>().Play();
			}
		}
		if(Application.loadedLevelName == "Theme1_1")
		{
			// For example, level 4 gives 4 % 2 == 0, so it takes the night branch: Theme_Obj[1],
			// Cam_Pos[3] and Fog_Night. Level 5 takes the day branch with Cam_Pos[4].
			if(SelectedLevel % 2 == 0)
			{
				Theme_Obj[1].gameObject.SetActive(true);
				GameCamera.transform.position = Cam_Pos[SelectedLevel-1].transform.position;
				GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel-1].transform.eulerAngles;
				RenderSettings.fogColor = Fog_Night;
				if(SoundManager.myScript != null)
				{
					SoundManager.myScript.Sound_Theme1_2.GetComponent<AudioSource>().Play();
					SoundManager.myScript.Sound_Theme1_2.GetComponent<AudioSource>().loop = true;
					SoundManager.myScript.Sound_Helicopter.GetComponent<AudioSource>().Play();
				}
			}else
			{
				Theme_Obj[0].gameObject.SetActive(true);
				GameCamera.transform.position = Cam_Pos[SelectedLevel-1].transform.position;
				GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel-1].transform.eulerAngles;
				RenderSettings.fogColor = Fog_Day;
				if(SoundManager.myScript != null)
				{
					SoundManager.myScript.Sound_Theme1_1.GetComponent<AudioSource>().Play();
					SoundManager.myScript.Sound_Theme1_1.GetComponent<AudioSource>().loop = true;
					SoundManager.myScript.Sound_Helicopter.GetComponent<AudioSource>().Play();
				}
			}
		}
		// Unlike Theme1_1, the Theme2_1 and Theme3_1 branches do not start the helicopter sound.
		if(Application.loadedLevelName == "Theme2_1")
		{
			if(SelectedLevel % 2 == 0)
			{
				Theme_Obj[1].gameObject.SetActive(true);
				GameCamera.transform.position = Cam_Pos[SelectedLevel-1].transform.position;
				GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel-1].transform.eulerAngles;
				RenderSettings.fogColor = Fog_Night2;
				if(SoundManager.myScript != null)
				{
					SoundManager.myScript.Sound_Theme2_2.GetComponent<AudioSource>().Play();
					SoundManager.myScript.Sound_Theme2_2.GetComponent<AudioSource>().loop = true;
				}
			}else
			{
				Theme_Obj[0].gameObject.SetActive(true);
				GameCamera.transform.position = Cam_Pos[SelectedLevel-1].transform.position;
				GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel-1].transform.eulerAngles;
				RenderSettings.fogColor = Fog_Day2;
				if(SoundManager.myScript != null)
				{
				SoundManager.myScript.Sound_Theme2_1.GetComponent<AudioSource>().Play();
				SoundManager.myScript.Sound_Theme2_1.GetComponent<AudioSource>().loop = true;
				}
			}
		}
		if(Application.loadedLevelName == "Theme3_1")
		{
			if(SelectedLevel % 2 == 0)
			{
				Theme_Obj[1].gameObject.SetActive(true);
				GameCamera.transform.position = Cam_Pos[SelectedLevel-1].transform.position;
				GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel-1].transform.eulerAngles;
				RenderSettings.fogColor = Fog_Night3;
				if(SoundManager.myScript != null)
				{
					SoundManager.myScript.Sound_Theme3_2.GetComponent<AudioSource>().Play();
					SoundManager.myScript.Sound_Theme3_2.GetComponent<AudioSource>().loop = true;
				}
			}else
			{
				Theme_Obj[0].gameObject.SetActive(true);
				GameCamera.transform.position = Cam_Pos[SelectedLevel-1].transform.position;
				GameCamera.transform.eulerAngles = Cam_Pos[SelectedLevel-1].transform.eulerAngles;
				RenderSettings.fogColor = Fog_Day3;
				if(SoundManager.myScript != null)
				{
					SoundManager.myScript.Sound_Theme3_1.GetComponent<AudioSource>().Play();
					SoundManager.myScript.Sound_Theme3_1.GetComponent<AudioSource>().loop = true;
				}
			}
		}
	}
}

/// <summary>
/// Has empty Start and Update and no fields, so attaching it to an object adds no behaviour.
/// </summary>
public class LevelManager1_1 : MonoBehaviour {
	void Start () {
	}
	void Update () {
	
	}
}
