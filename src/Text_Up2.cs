using UnityEngine;

/// <summary>
/// The second floating amount, for the other label of the same trade: sign + amount (such as
/// "+6000" cash for gold).
/// </summary>
public class Text_Up2 : Text_Up {

	public static new Text_Up2 myScript;

	void Awake ()
	{
		myScript = this;
	}
}
