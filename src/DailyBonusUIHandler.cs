using UnityEngine;

/// <summary>
/// The daily bonus panel. Day_Marks[i] marks day i + 1 of the seven; Btn_Claim is the claim
/// button, whose click is Menu_TheMission.DailyBonus_Out (it pays the day's reward).
/// </summary>
public class DailyBonusUIHandler : MonoBehaviour {

	public GameObject[] Day_Marks;
	public GameObject Btn_Claim;

	/// <summary>
	/// Marks the current day and offers the claim only while today's bonus is not claimed.
	/// </summary>
	public void setDataBasedOnSelected ()
	{
		int Days = PlayerPrefs.GetInt (DailyBonusScript._dailyBonusDaysCount);

		for (int i = 0; i < Day_Marks.Length; i++) {
			Day_Marks [i].SetActive (i == Days - 1);
		}
		Btn_Claim.SetActive (PlayerPrefs.GetInt (DailyBonusScript._dailyBonusClaimed) == 0);
	}
}
