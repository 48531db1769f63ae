using UnityEngine;

/// <summary>
/// Sits on an enemy's body, beside its Animator; the body is the first child of the enemy's
/// EnemyController_New root. BulletScript lowers Enemy_Helath and calls CheckDead or CheckDead2.
/// </summary>
public class EnemyDetails : MonoBehaviour {

	public bool Is_Dead;
	public bool Is_Hurted;
	public int Enemy_Helath = 100;
	public string Enemy_Name;
	public bool Is_Boss;
	public GameObject Blood_HeadShot;
	public GameObject Arrow;

	/// <summary>
	/// After a body hit: at no health the enemy dies and the kill is counted, in the stored totals
	/// too.
	/// </summary>
	public void CheckDead ()
	{
		if (Enemy_Helath <= 0 && !Is_Dead) {
			Is_Dead = true;
			GetComponent<Animator> ().SetInteger ("AnimationTo", 4);
			PlayerPrefs.SetInt (MyGameEnums.Total_Kills, PlayerPrefs.GetInt (MyGameEnums.Total_Kills) + 1);
			if (SoundManager.myScript != null) {
				SoundManager.myScript.Sound_EnemyDie.GetComponent<AudioSource> ().Play ();
			}
			Count_Kill ();
		}
	}

	/// <summary>
	/// After a headshot. The caller sets the death animation and the stored totals.
	/// </summary>
	public void CheckDead2 ()
	{
		Count_Kill ();
	}

	void Count_Kill ()
	{
		if (Is_Boss) {
			GameManager.myScript.Count_KilledEnmyBoss++;
		} else {
			GameManager.myScript.Count_KilledEnmy++;
		}
		GameManager.myScript.Check_MC ();
	}
}
