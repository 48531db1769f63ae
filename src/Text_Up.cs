using UnityEngine;

/// <summary>
/// A floating "-amount" (or sign + amount) over a menu label when something is paid: it appears at
/// the label, rises and fades out.
/// </summary>
[RequireComponent (typeof(GUIText))]
public class Text_Up : MonoBehaviour {

	public static Text_Up myScript;

	void Awake ()
	{
		myScript = this;
	}

	public void TextUp (GUIText Target, int Amount)
	{
		TextUp (Target, Amount, "-");
	}

	public void TextUp (GUIText Target, int Amount, string Sign)
	{
		GUIText Txt = GetComponent<GUIText> ();
		Txt.text = Sign + Amount;

		Vector3 Pos = Target.transform.position;
		transform.position = new Vector3 (Pos.x, Pos.y, Pos.z + 1);
		Txt.color = new Color (Txt.color.r, Txt.color.g, Txt.color.b, 1f);

		iTween.MoveTo (gameObject, iTween.Hash ("y", Pos.y + 0.1f, "time", 1f, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.FadeTo (gameObject, iTween.Hash ("alpha", 0, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
	}
}
