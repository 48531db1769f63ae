using UnityEngine;

/// <summary>
/// The loading page's progress bar; LoadingPage keeps a reference and reads nothing from it.
/// </summary>
public class LoadingProgressBar : MonoBehaviour {
}
