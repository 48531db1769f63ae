using UnityEngine;

/// <summary>
/// Loading_T1: the seven loading pages LoadingScreenManager places, and Loading_RS with its
/// full-screen image and percent label.
/// </summary>
public static class LoadingScene
{
	public static void Build()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();

		GameObject pages = new GameObject("GUIObj");
		for (int i = 0; i < 7; i++)
		{
			GameObject page = new GameObject("LoadingPage" + i);
			page.AddComponent<SpriteRenderer>();
			page.transform.parent = pages.transform;
		}
		new GameObject("LoadingScreenManager").AddComponent<LoadingScreenManager>();

		GameObject label = new GameObject("Text_Per");
		label.AddComponent<GUIText>();
		label.transform.localPosition = new Vector3(0.5f, 0.1f, 1);
		new GameObject("Loading_RS").AddComponent<Loading_RS>();
	}
}
