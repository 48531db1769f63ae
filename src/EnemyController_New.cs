using UnityEngine;

/// <summary>
/// Sits on an enemy's root; its first child is the body with the Animator and EnemyDetails. Once
/// alerted, an enemy that is not a runner fires at the player every FireRate seconds while it lives
/// and the mission runs. The armour takes each hit first, the rest comes off the player's health.
/// </summary>
public class EnemyController_New : MonoBehaviour {

	// The Animator's "AnimationTo" values: 0 idle, 1 hurt, 2 firing, 3 crouch, 4 death by a body
	// shot, 5 run, 20 death by a headshot.

	/// <summary>
	/// Set by GameManager when the player declines the revive video at no health.
	/// </summary>
	public static bool Is_LevelFailByHealth;
	/// <summary>
	/// Fleeing enemies never fire.
	/// </summary>
	public bool Is_OnlyRun;
	public Transform Crouch_Point;

	bool Is_Alerted;
	float FireRate = 3;
	float FireDamage = 5;
	static int BloodCount;
	EnemyDetails Details;
	Animator Anim;

	void Awake ()
	{
		Details = transform.GetChild (0).GetComponent<EnemyDetails> ();
		Anim = transform.GetChild (0).GetComponent<Animator> ();
	}

	public void On_Alert ()
	{
		if (Is_Alerted || Is_OnlyRun || Details.Is_Dead) {
			return;
		}
		Is_Alerted = true;
		if (Anim.GetInteger ("AnimationTo") == 0) {
			Anim.SetInteger ("AnimationTo", 2);
		}
		InvokeRepeating ("Fire_AtPlayer", FireRate, FireRate);
	}

	void Fire_AtPlayer ()
	{
		if (Details.Is_Dead) {
			CancelInvoke ("Fire_AtPlayer");
			return;
		}
		GameManager game = GameManager.myScript;
		if (!game.Is_GameStarted || game.Is_MissionComp || game.Is_MissionFail || game.Player_Health <= 0 || TimerScript.myScript.TimerTime <= 0) {
			return;
		}

		// GameManager.Armour_Strength is the selected armour; its strength is stored as a float, and
		// what it cannot absorb hurts.
		string armourKey = MyGameEnums.Armour_Strength [game.Armour_Strength];
		float armour = PlayerPrefs.GetFloat (armourKey);
		if (armour >= FireDamage) {
			PlayerPrefs.SetFloat (armourKey, armour - FireDamage);
		} else {
			PlayerPrefs.SetFloat (armourKey, 0);
			game.Player_Health -= FireDamage - armour;
			if (game.Player_Health < 0) {
				game.Player_Health = 0;
			}
		}

		// The two blood effects take turns; each shows at once and fades out.
		GUITexture blood = GUI_PlayerLifebar.myScript.Blood_Effects [BloodCount % 2];
		BloodCount++;
		blood.gameObject.SetActive (true);
		blood.color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		iTween.FadeTo (blood.gameObject, iTween.Hash ("alpha", 0, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Called on a hurt enemy: after the hurt animation it runs to its crouch point, if it has one,
	/// and crouches.
	/// </summary>
	public void Check_CrouchPoint ()
	{
		Invoke ("Go_CrouchPoint", 0.5f);
	}

	void Go_CrouchPoint ()
	{
		if (Details.Is_Dead) {
			return;
		}
		if (Crouch_Point != null) {
			Anim.SetInteger ("AnimationTo", 5);
			iTween.MoveTo (gameObject, iTween.Hash ("position", Crouch_Point.position, "time", 1, "easetype", iTween.EaseType.linear));
			Invoke ("Crouch", 1);
		} else {
			Crouch ();
		}
	}

	void Crouch ()
	{
		if (!Details.Is_Dead) {
			Anim.SetInteger ("AnimationTo", 3);
		}
	}
}
