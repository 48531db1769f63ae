/*
 * A left click inside m_Rect reports Pressed once, and the next left-button release anywhere
 * reports Released.
 */
using UnityEngine;
internal class ClickButton : AbstractButton
{

    bool pressed;
    public override void Update()
    {
		if (m_Rect.Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !pressed){
            pressed = true ;
            m_Button.Pressed();
        }
		else if (Input.GetMouseButtonUp (0) && pressed) {
            pressed = false;
            m_Button.Released();
        }

    }
}
