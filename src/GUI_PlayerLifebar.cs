using UnityEngine;

/// <summary>
/// Shows the player's health (GameManager.Player_Health, 0 to 100) on its life bar, and holds the
/// screen blood effects that enemy hits show.
/// </summary>
public class GUI_PlayerLifebar : MonoBehaviour {

	public static GUI_PlayerLifebar myScript;
	public GUI_LifeBar LifeBar;
	public GUITexture[] Blood_Effects;

	void Awake ()
	{
		myScript = this;
	}

	void Update ()
	{
		LifeBar.mf_Percentage = GameManager.myScript.Player_Health;
	}
}
