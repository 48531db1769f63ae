using UnityEngine;

/// <summary>
/// An oil barrel. A shot shows its explosion effect, its first child, once.
/// </summary>
public class OilBar_Ctrl : MonoBehaviour {

	bool Is_Exploded;

	public void Bomb_On ()
	{
		if (!Is_Exploded) {
			Is_Exploded = true;
			transform.GetChild (0).gameObject.SetActive (true);
		}
	}
}
