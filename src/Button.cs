/*
 * Attaches a button behaviour to a GUI element. On enable it gets an implementation from
 * ButtonFactory and passes it the name, pairing flag and screen rect, then forwards Update and
 * Disable to it.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[RequireComponent(typeof(GUIElement))]
public class Button : MonoBehaviour
{
    public bool pairedWithInputManager;
    public string buttonName = "Fire1";

    private AbstractButton m_Button;

    private void OnEnable()
    {
        m_Button = ButtonFactory.GetPlatformSpecificButtonImplementation();
        m_Button.Enable(buttonName, pairedWithInputManager, GetComponent<GUIElement>().GetScreenRect());
    }


    private void OnDisable()
    {
        m_Button.Disable();
    }

    private void Update()
    {
        m_Button.Update();
    }

}

public class ButtonFactory
{
    public static AbstractButton GetPlatformSpecificButtonImplementation()
    {
        return new ClickButton();
    }

}
