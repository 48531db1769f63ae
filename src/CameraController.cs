/*
 * Rotates and zooms the attached camera from mouse, accelerometer or touch-drag input, chosen by
 * GameVar.GameControlles, and only while the game-state flags on GameManager, TimerScript,
 * EnemyController_New, ZoomScript and Help_Manager allow play. Each frame Update turns input into
 * clamped yaw and pitch targets, eases FinalRotWithLerp toward them and writes the result plus a
 * tiny sway to localEulerAngles. Zoom is a toggle: ZoomCamera sets the static _targetFieldOfView
 * and animates the HUD with iTween, and SetFieldOfView walks the camera's field of view toward
 * that target each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraController : MonoBehaviour {

	#region Variables
	public static CameraController myScript;
	public float _minXAngle;
	public float _maxXAngle;
	public float _minYAngle;
	public float _maxYAngle;
	public float sensitivityX;
	public float sensitivityY;

	private Camera _targetCamera;
	/// <summary>
	/// Static, so every instance shares one target; Start, ZoomCamera and ExtraZoom write it and
	/// SetFieldOfView eases toward it. Lower values zoom in.
	/// </summary>
	public static float _targetFieldOfView = 0;
	/// <summary>
	/// Rate of field-of-view change in degrees per second, used by SetFieldOfView.
	/// </summary>
	public static float speed;	
	/// <summary>
	/// rotationX is the yaw target and rotationY the pitch target; they are written to the Euler y
	/// axis and to the negated x axis.
	/// </summary>
	public float rotationY = 0;
	public float rotationX = 0;

	private Vector3 firstPoint;
	
	
	private Vector3 secondPoint;
	
	
	/// <summary>
	/// Smoothed copy of rotationX and rotationY in x and y; this, not the raw targets, is applied
	/// to the transform.
	/// </summary>
	private Vector3 FinalRotWithLerp;
	
	/// <summary>
	/// Sway offsets set on each playing frame from sin and cos of Time.time divided by 100, so they
	/// never exceed 0.01 degree.
	/// </summary>
	public float extraXVal;
	public float extraYVal;
	public float xTemp;
	public float yTemp;
	public float downTime;
	public float fingerId;

	public float scopeVal;
	/// <summary>
	/// Raw, unclamped mouse sums for control mode 1; their clamped values go into rotationX and
	/// rotationY. Reset to -10.5 and -21.5 while play is blocked and help is needed.
	/// </summary>
	public float tempRotationY = 0;
	public float tempRotationX = 0;
	bool zoomMode;
	public int _targetZoomVal;
	public GUITexture Btn_Zoom;
	public GUITexture Btn_ZoomSlider;
	public GUITexture Scope_Tex;
	public GUITexture[] Target_Tex;
	public GUITexture Zoom_Bar;
	public GUITexture Zoom_Slider;
	public Texture Tex_Zoom1;
	public Texture Tex_Zoom2;
	#endregion


	#region MonoBehaviour Functions
	void Awake()
	{
		myScript=this;
		EnemyController_New.Is_LevelFailByHealth=false;
	}
	
	void Start(){
		// Pitch uses -rotationY so that a positive rotationY tilts the view upward.
		Vector3 newRot = new Vector3(-rotationY+extraXVal, rotationX +extraYVal , 0);
		transform.localEulerAngles = newRot;
		_targetFieldOfView = 60;
		speed = 20;
		_targetCamera=GetComponent<Camera>();

	}
	
	void Update () {
	
		// Paused frames skip all input and field-of-view easing.
		if(Time.timeScale==0)
		{
			return;
		}
		// The zoom button is hit-tested before the play-state gate, so it responds whenever
		// Help_Manager enables it.
		if(Input.GetMouseButtonDown(0) && Help_Manager.myScript.Is_ZommBtn){
			ButtonEventDown(	Input.mousePosition);
		}	
		SetFieldOfView();
		
		if(!ZoomScript.myScript.Touch_Enable && GameManager.myScript.Is_GameStarted && !TimerScript.myScript.Is_LevelFailByTime && !
		   EnemyController_New.Is_LevelFailByHealth && TimerScript.myScript.TimerTime > 0 && Help_Manager.myScript.Is_HelpStarted && GameManager.myScript.Player_Health>0)
		{
			if(Input.GetKeyDown(KeyCode.Z)){
				Btn_Zoom.texture = Btn_Zoom.texture==Tex_Zoom1 ? Tex_Zoom2 : Tex_Zoom1;
				ZoomCamera();
			}
			if(GameVar.GameControlles==1 && !Help_Manager.myScript.Is_ChangeCamAngle){
				// Mode 1, mouse. Sensitivity is refreshed after it is used, so a zoom change takes
				// effect on the next frame: it is 5 at FOV 40 and 2.5 at FOV 20, slowing aim when
				// zoomed in.
				tempRotationX += Input.GetAxis("Mouse X") * sensitivityX;
				tempRotationY += Input.GetAxis("Mouse Y") * sensitivityY;
				rotationX=Mathf.Clamp(tempRotationX, _minXAngle, _maxXAngle);
				rotationY=Mathf.Clamp(tempRotationY, _minYAngle, _maxYAngle);
				sensitivityX=5* _targetFieldOfView/40;
				sensitivityY=5* _targetFieldOfView/40;
			} else if(GameVar.GameControlles==2 && !Help_Manager.myScript.Is_ChangeCamAngle){

				sensitivityX=5* _targetFieldOfView/40;
				sensitivityY=5* _targetFieldOfView/40;



				// Mode 2, accelerometer. Tilt adds to the rotation every frame; 0.35 is added to
				// y, so an acceleration.y of -0.35 leaves pitch unchanged. Limits shift by FOV/20,
				// for example 2 degrees at FOV 40.
				rotationX+= Input.acceleration.x * sensitivityX/5;
				rotationY+= (Input.acceleration.y +0.35f)* sensitivityY/5;
				
				rotationX=Mathf.Clamp(rotationX, _minXAngle+ _targetFieldOfView/20, _maxXAngle + _targetFieldOfView/20);
				rotationY=Mathf.Clamp(rotationY, _minYAngle+ _targetFieldOfView/20, _maxYAngle + _targetFieldOfView/20);
			}
			else if(Input.touchCount != 0 && !Help_Manager.myScript.Is_ChangeCamAngle)
			{
				// Any other mode uses a touch drag. On Began the finger and the current rotation
				// are captured, so the drag is measured relative to them.
				if( Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began ) 
				{
					fingerId=Input.GetTouch(0).fingerId;
					firstPoint=Input.GetTouch(0).position;//get first touch point
					xTemp = rotationX;
					yTemp = rotationY;
				}
				
				if( Input .GetTouch(0).phase == UnityEngine.TouchPhase.Moved ) 
				{
					if(fingerId==Input.GetTouch(0).fingerId){
						// Worked example: at FOV 40 a drag across the full screen width turns 180
						// degrees and a full-height drag turns 90; at FOV 20 both halve.
						secondPoint=Input.GetTouch(0).position;//get second touch point
						
						//mathematical calculations X and Y degrees of rotation for the camera
						float rotX = xTemp +  (secondPoint.x-firstPoint.x)*180/Screen.width* (_targetFieldOfView/40);
						float rotY = yTemp  +  (secondPoint.y-firstPoint.y)*90/Screen.height* (_targetFieldOfView/40);
						
						rotationX=Mathf.Clamp(rotX, _minXAngle+ _targetFieldOfView/20, _maxXAngle+ _targetFieldOfView/20);
						rotationY=Mathf.Clamp(rotY, _minYAngle+ _targetFieldOfView/20, _maxYAngle+ _targetFieldOfView/20);
					}
				}
			}
			
			extraXVal=Mathf.Sin(Time.time)/100;
			extraYVal=Mathf.Cos(Time.time)/100;
			// Each frame closes Time.deltaTime*2 of the remaining gap, about 3.3% at 60 fps, so
			// the view trails the input smoothly.
			FinalRotWithLerp.x=Mathf.Lerp(FinalRotWithLerp.x, rotationX, Time.deltaTime*2);
			FinalRotWithLerp.y=Mathf.Lerp(FinalRotWithLerp.y, rotationY, Time.deltaTime*2);
			FinalRotWithLerp.z=0;
			
			// Modes 3, 1 and 2 write the smoothed rotation to the transform here.
			if(GameVar.GameControlles==3){
				Vector3 newRot = new Vector3(-FinalRotWithLerp.y+extraXVal, FinalRotWithLerp.x+extraYVal, 0);
				transform.localEulerAngles = newRot;
			} 
			if(GameVar.GameControlles==1 || GameVar.GameControlles==2){
				Vector3 newRot = new Vector3(-FinalRotWithLerp.y+extraXVal, FinalRotWithLerp.x+extraYVal, 0);
				transform.localEulerAngles = newRot;
			} 
		}
		else if(PlayerPrefs.GetString(MyGameEnums.Help_Need)=="true")
		{
			// While play is blocked but help is needed, the mouse sums and smoothed rotation are
			// reset so aiming restarts from a fixed point.
			tempRotationY=-21.5f;
			tempRotationX=-10.5f;
			FinalRotWithLerp.x=0;
			FinalRotWithLerp.y=0;
		}
	}
	#endregion
	#region Other Functions
	
	/// <summary>
	/// Flips Btn_Zoom between Tex_Zoom1 and Tex_Zoom2 in step with ZoomCamera's toggle and closes
	/// the matching help step if one is showing; a click outside the rect does nothing.
	/// </summary>
	void ButtonEventDown(Vector3 Pos){
		if(Btn_Zoom.GetScreenRect().Contains(Pos))
		{
			if(Btn_Zoom.texture==Tex_Zoom1)
			{
				Btn_Zoom.texture=Tex_Zoom2;
				if( Help_Manager.myScript.Is_HelpShowing)
				{
					Help_Manager.myScript.Help4_Off();
				}
			}
			else
			{
				Btn_Zoom.texture=Tex_Zoom1;
				if( Help_Manager.myScript.Is_HelpShowing)
				{
					Help_Manager.myScript.Help7_Off();
				}
			}
			ZoomCamera();
		}
	}
	
	public void SetTouchPosition()
	{
		// Records a drag anchor only when exactly one finger is down; with zero or several touches
		// the previous anchor stays.
		if( Input.touchCount == 1 ) {
			firstPoint = Input.GetTouch(0).position;//get first touch point
			xTemp = rotationX;
			yTemp = rotationY;
			downTime = Time.time;
		}
	}

	/// <summary>
	/// Moves the field of view by speed*deltaTime toward the target and snaps to it once within 1
	/// degree, which stops it hovering around the target. With speed 20, going from 60 to 40 takes
	/// about one second.
	/// </summary>
	void SetFieldOfView()
		{
			
			//If the _Target (_targetFieldOfView that we are trying to reach) is different from the Current Camera View,
			//we want to modify its Field of View. (Zoom in/out)
			
			
			if(_targetFieldOfView != _targetCamera.fieldOfView){
				
				//IF the Current _targetFieldOfView is HIGHER than the Target _targetFieldOfView
				//Modify the _targetFieldOfView using the Speed and the Time (So its Smooth)
				if(_targetCamera.fieldOfView > _targetFieldOfView+1)
				{
					_targetCamera.fieldOfView -= Time.deltaTime * speed;
				}
				
				else if(_targetCamera.fieldOfView < _targetFieldOfView-1)
				{
					_targetCamera.fieldOfView +=Time.deltaTime * speed;
				}
				
				else
				{
					_targetCamera.fieldOfView = _targetFieldOfView;
				}
		
			}
		}

	/// <summary>
	/// Toggles zoomMode. Zooming in fades the scope overlays to half alpha over 0.5 s, slides the
	/// fire and health controls to local x 0.871, 0.9 and 0.91, and targets _targetZoomVal minus
	/// ZoomValue. Zooming out slides them to 1.50, fades the overlays to 0 and targets 40.
	/// </summary>
	public void ZoomCamera(){
		if(!zoomMode)
		{
		
			iTween.FadeTo(Scope_Tex.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
			iTween.FadeTo(Target_Tex[0].gameObject, iTween.Hash("alpha",0.5 , "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
			iTween.FadeTo(Btn_ZoomSlider.gameObject, iTween.Hash("alpha",0.5 , "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
			iTween.FadeTo(Zoom_Bar.gameObject, iTween.Hash("alpha",0.5 , "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
			
			iTween.MoveTo(PlayAreaController.myScript.Btn_Fire.gameObject, iTween.Hash("x",(0.871) , "time", 0.5, "islocal",true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));
			iTween.MoveTo(PlayAreaController.myScript.Btn_Health.gameObject, iTween.Hash("x",0.9 , "time", 0.5, "islocal",true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));
			iTween.MoveTo(PlayAreaController.myScript.Text_HealthPacks.gameObject, iTween.Hash("x",0.91 , "time", 0.5, "islocal",true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));
			zoomMode=true;
			_targetFieldOfView=_targetZoomVal-ZoomScript.myScript.ZoomValue;
		}
		else
		{
		
			iTween.MoveTo(PlayAreaController.myScript.Btn_Fire.gameObject, iTween.Hash("x",(1.50) , "time", 0.5, "islocal",true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));
			iTween.MoveTo(PlayAreaController.myScript.Btn_Health.gameObject, iTween.Hash("x",(1.50) , "time", 0.5, "islocal",true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));
			iTween.MoveTo(PlayAreaController.myScript.Text_HealthPacks.gameObject, iTween.Hash("x",(1.50) , "time", 0.5, "islocal",true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));
			
			iTween.FadeTo(Scope_Tex.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
			iTween.FadeTo(Btn_ZoomSlider.gameObject, iTween.Hash("alpha",0 , "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
			iTween.FadeTo(Zoom_Bar.gameObject, iTween.Hash("alpha",0 , "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
			


			zoomMode=false;
			_targetFieldOfView=40;
		}
	}

	/// <summary>
	/// Recomputes the zoom target from the current ZoomValue without toggling zoomMode or moving
	/// the HUD; for example, _targetZoomVal 40 and ZoomValue 15 give 25.
	/// </summary>
	public void ExtraZoom ()
	{
			_targetFieldOfView = this._targetZoomVal - ZoomScript.myScript.ZoomValue;
	}

	#endregion

}
