using UnityEngine;

/// <summary>
/// Sizes its GUITexture to mf_Percentage (0 to 100) of the width its pixelInset has at Start. The
/// left edge stays where it is.
/// </summary>
[RequireComponent(typeof(GUITexture))]
public class GUI_LifeBar : MonoBehaviour {

	public float mf_Percentage = 100;
	float FullWidth;

	void Start ()
	{
		FullWidth = GetComponent<GUITexture> ().pixelInset.width;
	}

	void Update ()
	{
		GUITexture bar = GetComponent<GUITexture> ();
		Rect inset = bar.pixelInset;
		inset.width = FullWidth * Mathf.Clamp (mf_Percentage, 0, 100) / 100;
		bar.pixelInset = inset;
	}
}
