// Stands in for the cross-platform input layer: the abstract screen button and the named virtual button it drives.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A screen rect tied to a virtual button. Subclasses read the input in Update and call
/// m_Button.Pressed() / m_Button.Released().
/// </summary>
public abstract class AbstractButton
{
	protected Rect m_Rect;
	protected VirtualButton m_Button;

	public void Enable(string name, bool pairedWithInputManager, Rect rect)
	{
		m_Rect = rect;
		m_Button = new VirtualButton(name);
		VirtualButton.Register(m_Button);
	}

	public void Disable()
	{
		VirtualButton.Unregister(m_Button);
	}

	public abstract void Update();
}

/// <summary>
/// A button held down or not, found by its name while its screen button is enabled.
/// </summary>
public class VirtualButton
{
	static readonly Dictionary<string, VirtualButton> registered = new Dictionary<string, VirtualButton>();

	public readonly string name;

	/// <summary>True from Pressed() until Released().</summary>
	public bool IsPressed { get; private set; }

	public VirtualButton(string name)
	{
		this.name = name;
	}

	public void Pressed()
	{
		IsPressed = true;
	}

	public void Released()
	{
		IsPressed = false;
	}

	/// <summary>The enabled virtual button of that name, or null.</summary>
	public static VirtualButton Get(string name)
	{
		VirtualButton button;
		return registered.TryGetValue(name, out button) ? button : null;
	}

	internal static void Register(VirtualButton button)
	{
		registered[button.name] = button;
	}

	internal static void Unregister(VirtualButton button)
	{
		VirtualButton current;
		if (button != null && registered.TryGetValue(button.name, out current) && current == button)
			registered.Remove(button.name);
	}
}
