using UnityEngine;
using System;
using System.Globalization;

/// <summary>
/// Works out the daily bonus day when the menu starts. The next calendar day moves to the next
/// day of the seven (after day 7 back to day 1) and opens a new claim; a missed day (or a clock
/// set back) starts again at day 1, unclaimed; the same day keeps both.
/// </summary>
public class DailyBonusScript : MonoBehaviour {

	// 1 once today's bonus is claimed, 0 while it is open.
	public const string _dailyBonusClaimed = "_dailyBonusClaimed";
	// The day of the seven-day run, 1 to 7.
	public const string _dailyBonusDaysCount = "_dailyBonusDaysCount";
	// The calendar date of the last menu start, yyyy-MM-dd.
	public const string _dailyBonusLastDate = "_dailyBonusLastDate";

	const string DateFormat = "yyyy-MM-dd";

	void Awake ()
	{
		DateTime today = DateTime.Today;
		DateTime lastDay;

		if (!DateTime.TryParseExact (PlayerPrefs.GetString (_dailyBonusLastDate), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out lastDay)) {
			Start_Days (1);
		} else {
			int daysGone = (today - lastDay.Date).Days;
			int days = PlayerPrefs.GetInt (_dailyBonusDaysCount);

			if (daysGone == 1) {
				Start_Days (days >= 7 || days < 1 ? 1 : days + 1);
			} else if (daysGone != 0) {
				Start_Days (1);
			}
		}

		PlayerPrefs.SetString (_dailyBonusLastDate, today.ToString (DateFormat, CultureInfo.InvariantCulture));
	}

	void Start_Days (int Days)
	{
		PlayerPrefs.SetInt (_dailyBonusDaysCount, Days);
		PlayerPrefs.SetInt (_dailyBonusClaimed, 0);
	}
}
