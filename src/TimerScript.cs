using UnityEngine;

/// <summary>
/// The mission clock. TimerTime starts at the level's Level_Time and counts down in scaled time
/// while the mission runs; it stands still while a video offer is open. At 0 a fleeing-enemies
/// level (5, 15) whose kills are done is completed; otherwise GameManager's video popup offers
/// more time, and reopens it while the clock stays at 0. Its No (GameManager.Call_LfRejectdVideo)
/// closes the popup and fails the mission; TimerScript then marks the failure as one by time,
/// which GameManager.Calling_Lf shows with Lf_Text[1].
/// </summary>
public class TimerScript : MonoBehaviour {

	public static TimerScript myScript;
	public float TimerTime;
	public bool Is_AskingTime;
	public bool Is_LevelFailByTime;

	void Awake ()
	{
		myScript = this;
	}

	void Start ()
	{
		TimerTime = LevelManager.myScript.Level_Time [LevelManager.myScript.SelectedLevel - 1];
	}

	void Update ()
	{
		GameManager game = GameManager.myScript;
		if (Is_AskingTime && TimerTime <= 0 && !Is_LevelFailByTime && !game.Panel_HealthVideo.activeSelf) {
			Is_LevelFailByTime = true;
		}

		bool fleeLevel = LevelManager.myScript.SelectedLevel == 5 || LevelManager.myScript.SelectedLevel == 15;
		if (!game.Is_GameStarted || game.Is_MissionDone || game.Is_MissionFail || (game.Is_MissionComp && !fleeLevel) || Is_AskingTime) {
			return;
		}
		// While the clock is at 0 the offer stays open, as GameManager's Update keeps it for health.
		if (TimerTime <= 0) {
			if (!game.Is_MissionComp) {
				game.AskHealthWithVideo ();
			}
			return;
		}
		TimerTime -= Time.deltaTime;
		if (TimerTime <= 0) {
			TimerTime = 0;
			if (fleeLevel && game.Is_MissionComp) {
				game.LevelUp ();
			} else {
				game.AskHealthWithVideo ();
			}
		}
	}

	/// <summary>
	/// The reward of the time video: 30 more seconds, and the mission goes on.
	/// </summary>
	public void VideoSuccessGiveTime ()
	{
		GameManager.myScript.Panel_HealthVideo.SetActive (false);
		TimerTime += 30;
		Is_AskingTime = false;
		Is_LevelFailByTime = false;
	}
}
