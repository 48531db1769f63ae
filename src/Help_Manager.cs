using UnityEngine;

/// <summary>
/// The tutorial hints of the first mission. While Help_Need is "true", once the mission starts it
/// shows hint 4 (zoom in), then hint 6 (fire), then hint 7 (zoom out); each _Off closes its hint
/// and opens the next, and the zoom and fire buttons work only while their hint asks for them.
/// Without the tutorial both buttons work at once.
/// </summary>
public class Help_Manager : MonoBehaviour {

	public static Help_Manager myScript;
	public bool Is_HelpStarted;
	public bool Is_ChangeCamAngle;
	public bool Is_FireBtn;
	public bool Is_ZommBtn;
	public bool Is_HelpShowing;
	/// <summary>
	/// The hints by number; the tutorial uses 4, 6 and 7.
	/// </summary>
	public GUITexture[] Helps;

	int HelpCount;

	void Awake ()
	{
		myScript = this;
	}

	void Start ()
	{
		Is_HelpStarted = true;
		Help_Off (4);
		Help_Off (6);
		Help_Off (7);
		if (PlayerPrefs.GetString (MyGameEnums.Help_Need) == "true") {
			Is_HelpShowing = true;
		} else {
			Is_FireBtn = true;
			Is_ZommBtn = true;
		}
	}

	void Update ()
	{
		if (Is_HelpShowing && HelpCount == 0 && GameManager.myScript.Is_GameStarted) {
			Help_On (4);
			Is_ZommBtn = true;
		}
	}

	public void Help4_Off ()
	{
		if (HelpCount == 4) {
			Help_Off (4);
			Help_On (6);
			Is_ZommBtn = false;
			Is_FireBtn = true;
		}
	}

	public void Help6_Off ()
	{
		if (HelpCount == 6) {
			Help_Off (6);
			Help_On (7);
			Is_ZommBtn = true;
		}
	}

	public void Help7_Off ()
	{
		if (HelpCount == 7) {
			Help_Off (7);
			HelpCount = 0;
			PlayerPrefs.SetString (MyGameEnums.Help_Need, "false");
			Is_HelpShowing = false;
		}
	}

	void Help_On (int number)
	{
		HelpCount = number;
		iTween.FadeTo (Helps [number].gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 0.3, "easetype", iTween.EaseType.linear));
	}

	void Help_Off (int number)
	{
		iTween.FadeTo (Helps [number].gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
	}
}
