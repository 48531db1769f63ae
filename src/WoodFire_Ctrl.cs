using UnityEngine;

/// <summary>
/// A stack of wooden boxes. A shot shows its fire effect, its first child, once.
/// </summary>
public class WoodFire_Ctrl : MonoBehaviour {

	bool Is_Burning;

	public void On_Fire ()
	{
		if (!Is_Burning) {
			Is_Burning = true;
			transform.GetChild (0).gameObject.SetActive (true);
		}
	}
}
