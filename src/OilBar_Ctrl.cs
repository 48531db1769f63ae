using UnityEngine;

/// <summary>
/// An oil barrel. A shot shows its explosion effect, its first child.
/// </summary>
public class OilBar_Ctrl : MonoBehaviour {

	public void Bomb_On ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
	}
}
