// Stands in for the mobile native dialogs plugin (device pop-ups and preloader): a dialog prints itself and waits for the host's answer.
using System;
using UnityEngine;

public enum MNDialogResult { YES, NO, RATED, REMIND, DECLINED }

/// <summary>Base of the plugin's example scene script.</summary>
public class MNFeaturePreview : MonoBehaviour
{
	/// <summary>Lays out the example's on-screen buttons on the device; nothing to show here.</summary>
	protected void UpdateToStartPos()
	{
	}
}

public static class MNP
{
	public static void HidePreloader()
	{
		Debug.Log("[Dialog] preloader hidden");
	}
}

/// <summary>
/// A device dialog. The newest one is Open until the host answers it with Answer(result), which
/// closes it and raises its OnComplete.
/// </summary>
public abstract class NativeDialog
{
	/// <summary>The dialog now waiting for an answer, or null.</summary>
	public static NativeDialog Open { get; private set; }

	public event Action<MNDialogResult> OnComplete;

	public readonly string title;

	protected NativeDialog(string title, string message, string buttons)
	{
		this.title = title;
		Debug.Log("[Dialog] " + title + ": " + message + " [" + buttons + "]");
		Open = this;
	}

	/// <summary>Closes the open dialog with that result; false when none is open.</summary>
	public static bool Answer(MNDialogResult result)
	{
		NativeDialog dialog = Open;
		if (dialog == null)
			return false;
		Open = null;
		Debug.Log("[Dialog] " + dialog.title + ": " + result);
		if (dialog.OnComplete != null)
			dialog.OnComplete(result);
		return true;
	}
}

public class MobileNativeDialog : NativeDialog
{
	public MobileNativeDialog(string title, string message) : base(title, message, "Yes/No")
	{
	}

	public MobileNativeDialog(string title, string message, string yes, string no) : base(title, message, yes + "/" + no)
	{
	}
}

public class NativeRate1 : NativeDialog
{
	public NativeRate1(string title, string message) : base(title, message, "Yes/No")
	{
	}
}

/// <summary>A message with one OK button; it only prints.</summary>
public class MobileNativeMessage
{
	public MobileNativeMessage(string title, string message)
	{
		Debug.Log("[Message] " + title + ": " + message);
	}
}
