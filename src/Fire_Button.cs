/*
 * Fires a bullet through BulletScript when this GUITexture is hit, provided Help_Manager allows
 * firing and the mission is neither done nor failed, and closes a showing help step. On Android it
 * checks every touch in every frame, whatever the phase, so a held touch fires each frame.
 * Otherwise it fires only on the frame of a mouse-down.
 */
using UnityEngine;

public class Fire_Button : MonoBehaviour {

	public BulletScript myScript;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(Application.platform==RuntimePlatform.Android && Help_Manager.myScript.Is_FireBtn && !GameManager.myScript.Is_MissionDone && !GameManager.myScript.Is_MissionFail)
		{
			if(Input.touchCount>0)
			{
				foreach ( Touch touch in Input.touches )
				{
					if(GetComponent<GUITexture>().enabled && gameObject.activeInHierarchy)
					{
						if(GetComponent<GUITexture>().GetScreenRect().Contains(touch.position)){
							myScript.ShootBullet();
							if( Help_Manager.myScript.Is_HelpShowing)
							{
								Help_Manager.myScript.Help6_Off();
							}
						}
					} 
				}
			}
		}
		else
		{
		// This branch also runs on Android when the gate fails, so the conditions are checked
		// again here.
		if(Input.GetMouseButtonDown(0))
		{
				if(GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition) && Help_Manager.myScript.Is_FireBtn && !GameManager.myScript.Is_MissionDone && !GameManager.myScript.Is_MissionFail){
					myScript.ShootBullet();
					if( Help_Manager.myScript.Is_HelpShowing)
					{
						Help_Manager.myScript.Help6_Off();
					}
				}
		}
		}
	}
}
