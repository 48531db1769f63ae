using UnityEngine;
using System.Collections;

public class LoadingPage : MonoBehaviour 
{
	private AsyncOperation _async;
	public static string LevelName = "New";
	private bool ChangeScene ;	
	private float timerVal;
	private float targeTimer = 1.0f;
	
	[SerializeField]
	private GUIText _loadingText;
	
	[SerializeField]
	private LoadingProgressBar _ProgressBar;
	
	[SerializeField]
	private bool IsRestMenuAnimation;

	// Use this for initialization
	void Start ()
	{
		ChangeScene = false;	
		timerVal  = 0;		
		_loadingText.text = "Loading ";		
		// Loading starts 2 seconds after Start. An empty LevelName loads nothing.
		Invoke("LoadNextScene",2);	
		PlayerPrefs.SetInt("ISFromLoadingPage",0);
	}	
	void LoadNextScene()
	{		
		StartCoroutine(loadLEvelTest());	
	}	
	IEnumerator loadLEvelTest()
	{		
		if(LevelName == string.Empty) yield break;		
		_async = Application.LoadLevelAsync(LevelName);		
		// The loaded scene is held back from replacing this one. While it is held, Unity stops
		// progress at 0.9, so the 0.85 check below can still be met; it then lets the scene in.
		_async.allowSceneActivation = false;		
		yield return _async;		
	}	
	// Update is called once per frame
	void Update () 
	{
		if((ChangeScene==false) && (_async!=null) && (_async.progress >= 0.85f))
		{
		    ChangeScene=true;	
		    _async.allowSceneActivation = true;
		}
	}
	
}
