/*
 * Shows one of the sprites under GUIObj, chosen by the static LoadingPage index, at (0,1,0) and
 * moves the rest to (100,100,100).
 */
using UnityEngine;
using System.Collections.Generic;

public class LoadingScreenManager : MonoBehaviour {
	
	public GameObject GUIObj;
	public List<Component> GUIObjs;
	public static int LoadingPage;
	// Use this for initialization
	void Awake () 
	{		
		if(GUIObj != null)
			GUIObjs = new List<Component> (GUIObj.GetComponentsInChildren (typeof(SpriteRenderer)));
	}
	
	void Start () 
	{
		LoadingPageM ();
		
		print(" " + LoadingPage);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void LoadingPageM()
	{
		// Indices 0–6 are visited, so GUIObjs needs at least seven entries. A LoadingPage outside
		// 0–6 leaves every sprite moved away.
		for(int i=0;i<=6;i++)
		{
			if(i == LoadingPage)
				GUIObjs[i].transform.position = new Vector3(0,1,0);
			else
				GUIObjs[i].transform.position = new Vector3(100,100,100);
		}
	}
}
