using UnityEngine;

/// <summary>
/// A stack of wooden boxes. A shot shows its fire effect, its first child.
/// </summary>
public class WoodFire_Ctrl : MonoBehaviour {

	public void On_Fire ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
	}
}
