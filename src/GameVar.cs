using UnityEngine;

/// <summary>
/// Game-wide settings. GameControlles is the look-control mode CameraController reads: 1 mouse,
/// 2 tilt, 3 touch. Nothing changes it, so it stays 1.
/// </summary>
public static class GameVar {

	public static int GameControlles = 1;
}
