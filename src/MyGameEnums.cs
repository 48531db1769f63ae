using UnityEngine;

/// <summary>
/// The PlayerPrefs key of every saved value, one name per key. Each key equals its member name;
/// the four arrays hold one key per slot, the slot number appended (Ul_Sniper_Count0 ... 9).
/// </summary>
public static class MyGameEnums {

	// Money, stock and totals
	public const string Total_Cash = "Total_Cash";
	public const string Total_Gold = "Total_Gold";
	public const string Total_Bullets = "Total_Bullets";
	public const string Total_HealthPacks = "Total_HealthPacks";
	public const string Total_Kills = "Total_Kills";
	public const string Total_HeadShots = "Total_HeadShots";
	public const string Total_FullAccuracyLevels = "Total_FullAccuracyLevels";
	public const string Total_CompleteThemes = "Total_CompleteThemes";
	public const string Total_UlLevels = "Total_UlLevels";
	public const string Total_UlSinpers = "Total_UlSinpers";
	public const string TotalStars = "TotalStars";
	public const string BestLevelScore = "BestLevelScore";

	// Selections and navigation
	public const string Selected_Sniper = "Selected_Sniper";
	public const string Selected_Armour = "Selected_Armour";
	public const string Selected_Theme = "Selected_Theme";
	public const string Selected_Level = "Selected_Level";
	public const string CameFrom = "CameFrom";
	public const string Is_NewGame = "Is_NewGame";
	public const string Help_Need = "Help_Need";
	public const string RatingPopUP = "RatingPopUP";

	// Highest open level of each theme
	public const string Ul_Level1_Count = "Ul_Level1_Count";
	public const string Ul_Level2_Count = "Ul_Level2_Count";
	public const string Ul_Level3_Count = "Ul_Level3_Count";

	// Start time of the gun-1 timer (TimeCal)
	public const string Timer_Start = "Timer_Start";

	// Per slot: gun owned ("true"/"false"), armour owned, armour strength, a level's stars
	public static readonly string[] Ul_Sniper_Count = Keys ("Ul_Sniper_Count", 10);
	public static readonly string[] Ul_Armour_Count = Keys ("Ul_Armour_Count", 6);
	public static readonly string[] Armour_Strength = Keys ("Armour_Strength", 6);
	public static readonly string[] LevelStars = Keys ("LevelStars", 60);

	static string[] Keys (string Name, int Count)
	{
		string[] keys = new string[Count];
		for (int i = 0; i < Count; i++) {
			keys [i] = Name + i;
		}
		return keys;
	}
}
