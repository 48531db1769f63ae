using UnityEngine;

/// <summary>
/// Sits on a level's root object. Only the active level wakes, so myScript is the level being
/// played.
/// </summary>
public class Level_EnemyController : MonoBehaviour {

	public static Level_EnemyController myScript;
	/// <summary>
	/// The level's boss, an inactive child until On_Boss.
	/// </summary>
	public GameObject Boss;

	void Awake ()
	{
		myScript = this;
	}

	/// <summary>
	/// Alerts every enemy of the level that is shown.
	/// </summary>
	public void AlertEnemys ()
	{
		foreach (Component enemy in GetComponentsInChildren (typeof(EnemyController_New))) {
			((EnemyController_New)enemy).On_Alert ();
		}
	}

	public void On_Boss ()
	{
		Boss.SetActive (true);
	}
}
