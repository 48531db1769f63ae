/*
 * Adds touch input after the inherited mouse logic. A touch that begins inside m_Rect reports
 * Pressed; the button stays pressed while any touch is inside, and Released is reported once none
 * is.
 */
using UnityEngine;

internal class TouchButton : ClickButton
{
    private bool m_Pressed;

    public override void Update()
    {
        base.Update();

        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);

            if (m_Rect.Contains(touch.position))
            {
                if (m_Pressed)
                {
                    return;
                }

                // A touch that is inside the rect but did not begin this frame is skipped, so
                // sliding onto the button does not press it.
                if (touch.phase != TouchPhase.Began)
                {
                    continue;
                }

                m_Button.Pressed();
                m_Pressed = true;

                return;
            }
        }

        if (m_Pressed)
        {
            m_Button.Released();
            m_Pressed = false;
        }
    }
}
