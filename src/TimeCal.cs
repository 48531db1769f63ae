using UnityEngine;
using System;
using System.Globalization;

/// <summary>
/// A wall-clock timer kept across runs: StartTimer saves the start time in PlayerPrefs, and
/// GetTimer gives the hours since then (0 while it was never started).
/// </summary>
public static class TimeCal {

	public static void StartTimer ()
	{
		PlayerPrefs.SetString (MyGameEnums.Timer_Start, DateTime.UtcNow.ToString ("o", CultureInfo.InvariantCulture));
	}

	public static double GetTimer ()
	{
		DateTime start;
		if (!DateTime.TryParse (PlayerPrefs.GetString (MyGameEnums.Timer_Start), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out start)) {
			return 0;
		}
		return (DateTime.UtcNow - start.ToUniversalTime ()).TotalHours;
	}
}
