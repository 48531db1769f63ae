using UnityEngine;
using System.Collections;

/// <summary>
/// Shows a percent counter that climbs by 1 per repeat. The level is loaded only once the level
/// stream reports 1 and the counter has reached 100.
/// </summary>
public class Loading_RS : MonoBehaviour 
{
	public GUITexture LoadingScreen;
	
	public static string levelName = "";

	private int PercentageVale;
	public GUIText Text_Per;
	public GUITexture progressBar;
	private float loadProgress;

	// Use this for initialization	
	void Start()
	{
		// Stretches the loading image to cover the whole screen.
		LoadingScreen.pixelInset = new Rect(0,0,Screen.width, Screen.height); 	
		LoadingScreen.transform.localPosition = Vector3.zero;
	}
	void Update()
	{
		if(Application.GetStreamProgressForLevel(levelName) == 1)
		{				
			if(PercentageVale == 100)	
				Invoke("LoadLevel",0f);				
			// When the level is ready, the counter starts after a 1 second delay instead of 0.01
			// seconds. One repeat at a time climbs the counter.
			if(!IsInvoking("PercentageInc"))
				InvokeRepeating("PercentageInc", 1f, 0.01f);
		}else if(!IsInvoking("PercentageInc"))
			InvokeRepeating("PercentageInc", 0.01f, 0.01f);
	}

	void LoadLevel()
	{
		Application.LoadLevel(levelName);
	}
		
	
	public void loadLevel(string levelName)
	{
		//Start loading level
		StartCoroutine(DisplayLoadingScreen(levelName));

	}
	
	/// <summary>
	/// Shows the raw async progress from 0 to 1, not a percent.
	/// </summary>
	IEnumerator DisplayLoadingScreen (string levelToLoad)
	{
		AsyncOperation async = Application.LoadLevelAsync(levelToLoad);
		while (!async.isDone)
		{
			loadProgress = async.progress;
			print("PercentageVale : " + loadProgress);
			Text_Per.text = "" + loadProgress;
			yield return null;
		}

	}

	void PercentageInc()
	{
		if(PercentageVale < 100)
		{
			PercentageVale += 1;
			Text_Per.text = "" + PercentageVale + "%";	
		}

	}
}
