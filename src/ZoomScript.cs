using UnityEngine;

/// <summary>
/// The zoom slider. While the mouse or a touch is held on the zoom bar (CameraController.Zoom_Bar,
/// shown only while zoomed), the press height within the bar sets ZoomValue, from 0 at the bottom
/// to MaxZoom at the top, and the camera zooms to it. Touch_Enable is true meanwhile, which stops
/// the look controls.
/// </summary>
public class ZoomScript : MonoBehaviour {

	public static ZoomScript myScript;
	public bool Touch_Enable;
	public float ZoomValue;

	float MaxZoom = 25;
	bool Is_MouseHeld;

	void Awake ()
	{
		myScript = this;
	}

	void Update ()
	{
		GUITexture bar = CameraController.myScript.Zoom_Bar;
		bool shown = bar.color.a > 0;
		if (Input.GetMouseButtonDown (0) && shown && bar.GetScreenRect ().Contains (Input.mousePosition)) {
			Is_MouseHeld = true;
		}
		if (Input.GetMouseButtonUp (0) || !shown) {
			Is_MouseHeld = false;
		}

		Touch_Enable = false;
		if (Is_MouseHeld) {
			SetZoom (Input.mousePosition.y);
		}
		if (shown) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && bar.GetScreenRect ().Contains (touch.position)) {
					SetZoom (touch.position.y);
				}
			}
		}
	}

	void SetZoom (float pressHeight)
	{
		Rect rect = CameraController.myScript.Zoom_Bar.GetScreenRect ();
		ZoomValue = Mathf.Clamp ((pressHeight - rect.y) / rect.height, 0, 1) * MaxZoom;
		Touch_Enable = true;
		CameraController.myScript.ExtraZoom ();
	}
}
