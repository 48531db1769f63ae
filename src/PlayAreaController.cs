using UnityEngine;

/// <summary>
/// Starts the mission and owns the fire and health controls, which CameraController slides on
/// screen while zoomed. At Start the level's targets are written and its level object shown; the
/// mission starts when the target briefing has had BriefingTime seconds. A tap on Btn_Health
/// spends a health pack to refill the player's health to 100.
/// </summary>
public class PlayAreaController : MonoBehaviour {

	public static PlayAreaController myScript;
	public GUITexture Btn_Fire;
	public GUITexture Btn_Health;
	public GUIText Text_HealthPacks;

	float BriefingTime = 4;
	bool Is_Btn_Health;

	void Awake ()
	{
		myScript = this;
	}

	void Start ()
	{
		LevelManager.myScript.SetTargets ();
		LevelManager.myScript.Check_Level_On ();
		Text_HealthPacks.text = "" + PlayerPrefs.GetInt (MyGameEnums.Total_HealthPacks);
		Invoke ("Game_Start", BriefingTime);
	}

	/// <summary>
	/// The target briefing fades out and the look, fire and clock controls come alive.
	/// </summary>
	void Game_Start ()
	{
		iTween.FadeTo (LevelManager.myScript.Text_Target.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (LevelManager.myScript.Text_BossName.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (LevelManager.myScript.Text_TargetMoney.gameObject, iTween.Hash ("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
		GameManager.myScript.Is_GameStarted = true;
	}

	void Update ()
	{
		if (Input.GetMouseButtonDown (0) && Btn_Health.GetScreenRect ().Contains (Input.mousePosition)) {
			Btn_Health.color = new Color (0.5f, 0.5f, 0.5f, 0.1f);
			Is_Btn_Health = true;
		}
		if (Input.GetMouseButtonUp (0)) {
			if (Is_Btn_Health && Btn_Health.GetScreenRect ().Contains (Input.mousePosition)) {
				Use_HealthPack ();
			}
			if (Is_Btn_Health) {
				Btn_Health.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
			}
			Is_Btn_Health = false;
		}
	}

	/// <summary>
	/// Only during the mission, with a pack left and health neither full nor gone (at no health
	/// the revive offer is open).
	/// </summary>
	void Use_HealthPack ()
	{
		GameManager game = GameManager.myScript;
		if (game.Is_GameStarted && !game.Is_MissionDone && !game.Is_MissionFail && game.Count_HealthPacks > 0 &&
		    game.Player_Health > 0 && game.Player_Health < 100) {
			game.Count_HealthPacks--;
			PlayerPrefs.SetInt (MyGameEnums.Total_HealthPacks, game.Count_HealthPacks);
			game.Player_Health = 100;
			Text_HealthPacks.text = "" + game.Count_HealthPacks;
		}
	}

	/// <summary>
	/// Slides the fire and health controls off screen when the mission ends.
	/// </summary>
	public void PlayArea_Out ()
	{
		iTween.MoveTo (Btn_Fire.gameObject, iTween.Hash ("x", 1.5, "time", 0.5, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo (Btn_Health.gameObject, iTween.Hash ("x", 1.5, "time", 0.5, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo (Text_HealthPacks.gameObject, iTween.Hash ("x", 1.5, "time", 0.5, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
	}
}
