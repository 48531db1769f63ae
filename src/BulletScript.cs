/*
 * Drives aiming and shooting along this object's own position and forward axis. Each frame Update
 * calls FindingTarget, which casts a ray forward to swap the crosshair textures, show the aimed
 * enemy's name and health through GameManager, and set HeadShotSlowMotion while a living enemy's
 * head is under the aim. ShootBullet spends one bullet from the PlayerPrefs total, fades the shoot
 * button, and casts a second ray into the shared hit field. It then applies damage according to
 * the struck collider's tag. Some headshots slow time instead and leave the kill to
 * AfterSlowMotion, which reads that same hit. ReadyToShoot blocks firing until AfterShoot runs
 * BulletReloadTime seconds later.
 */
using UnityEngine;

public class BulletScript : MonoBehaviour
{
	
	/// <summary>
	/// Set in Awake to the latest awakened instance; other scripts reach ShootBullet and
	/// AfterSlowMotion through it.
	/// </summary>
	public static BulletScript myScript;
	
	public GameObject EnemyChar;

	public float BulletReloadTime;
	public GameObject BulletClone;
	public GUITexture[] TargetTex;
	/// <summary>
	/// Computed once in Start as the starting Time.timeScale divided by factor, e.g. 1 / 8 = 0.125,
	/// and applied when a headshot enters slow motion.
	/// </summary>
	private float slowMoTimeScale;
	public GUITexture Btn_Shoot;
	public GameObject HeadShot_Obj;
	/// <summary>
	/// Written by ShootBullet's raycast and read again by AfterSlowMotion, so the delayed kill acts
	/// on whatever the last shot struck.
	/// </summary>
	private RaycastHit hit;
	/// <summary>
	/// Counts bullets this instance has taken from the stored PlayerPrefs total.
	/// </summary>
	public int UsedBullets;

	/// <summary>
	/// Refreshed with this object's position on every frame while HeadShotSlowMotion is true.
	/// </summary>
	public static Vector3 BulletStartingPos;
	/// <summary>
	/// Set by FindingTarget to the world point on an aimed head; other tags leave it unchanged.
	/// </summary>
	public static Vector3 BulletDirection;
	/// <summary>
	/// Enemy root object last found by FindingTarget; FoundTarget reads its EnemyDetails.
	/// </summary>
	public GameObject TempObj2 ;
	/// <summary>
	/// True while FindingTarget sees a living enemy head. It is cleared when the aim rests on any
	/// other tag except PlayerCol, or after AfterSlowMotion's kill. ShootBullet uses it to choose
	/// slow motion and to decide whether to alert enemies at once.
	/// </summary>
	public bool HeadShotSlowMotion;
	public GameObject Clloone;

	public GUITexture BlackPng;
	public GUITexture Panle_OuofBullets;
	public GUITexture Btn_Store;
	public GameObject Smoke_Effect;
	public GameObject Smoke_Effect_temp;

	float SpeedOfEnmey;

	void Awake ()
	{
		myScript = this;
	}
	
	void Start ()
	{
		// factor is set by its field initializer, so it already holds 8 when Start runs.
		slowMoTimeScale = Time.timeScale / factor;
		// TargetTex needs at least two entries: index 0 is the idle crosshair and index 1 the
		// on-target one, swapped by FoundTarget and LostTarget.
		TargetTex [1].gameObject.SetActive (false);
	
	}
	
	void Update ()
	{
		if (HeadShotSlowMotion == true) {
			Debug.DrawRay (this.transform.position, this.transform.forward, Color.cyan);
			BulletStartingPos = this.transform.position;
		}

		#region Non Mobile Version codes Only
		// Right Control fires without going through any screen button.
		if (Input.GetKeyDown (KeyCode.RightControl)) {
			ShootBullet ();
		}
		if (Input.GetMouseButtonDown (0) && RewardNewBie.Is_InRewardPage == false) {
			ButtonEventDown (Input.mousePosition);
		}
		#endregion
		// Runs every frame before the click handling below, so the target display reflects the
		// current aim.
		FindingTarget ();
		if (Input.GetMouseButtonDown (0)) {
			if (RewardNewBie.Is_InRewardPage == false) {
				ButtonEventDown (Input.mousePosition);
			}
		}

	}
	
	
	/// <summary>
	/// Hit-tests a screen position against the GUI buttons. The store button reacts only while its
	/// alpha is at least 0.5, and it dims itself to 0.1 on the press, so further clicks are
	/// ignored. It then stores 5 under CameFrom, sets loading page 6, names "Menu" as the next
	/// level and loads the loading scene.
	/// </summary>
	void ButtonEventDown (Vector3 Pos)
	{
		if (Btn_Shoot.GetScreenRect ().Contains (Pos)) {


		}
	
	
		if (Btn_Store.GetScreenRect ().Contains (Pos)) {


			if (Btn_Store.GetComponent<GUITexture> ().color.a >= 0.5f) {
				Btn_Store.GetComponent<GUITexture>().color = new Color (0.5f,0.5f,0.5f,.1f);
				SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
				PlayerPrefs.SetInt(MyGameEnums.CameFrom ,5);
				LoadingScreenManager.LoadingPage = 6;
				Loading_RS.levelName = "Menu";
				Application.LoadLevel("Loading_T1");
			}
		
		
		}
	
	}
	

	/// <summary>
	/// Casts forward up to 100000 units. Each body-part tag sits at a fixed depth below the object
	/// holding EnemyDetails, and the code walks up that many parents: seven for head tags, one for
	/// Chest and Legs, five for Chest_B1, two for Legs_B1. A living enemy triggers FoundTarget. A
	/// ray that hits nothing leaves the previous display and flag unchanged.
	/// </summary>
	void FindingTarget ()
	{
		RaycastHit targetHit;
	
		if (Physics.Raycast (this.transform.position, this.transform.forward, out targetHit, 100000)) {
		
			if (targetHit.transform.tag == "Head" || targetHit.transform.tag == "Head_B1") {
				BulletDirection = targetHit.point;
				// A dead enemy under the crosshair changes nothing, so the previous target display
				// stays.
				if (!targetHit.transform.parent.parent.parent.parent.parent.parent.parent.gameObject.GetComponent<EnemyDetails> ().Is_Dead) {

					TempObj2 = targetHit.transform.parent.parent.parent.parent.parent.parent.parent.gameObject ;
					FoundTarget ();
					HeadShotSlowMotion = true;

				}
			
			} else if (targetHit.transform.tag == "Chest") {
				if (!targetHit.transform.parent.GetComponent<EnemyDetails>().Is_Dead) {
				
					TempObj2 = targetHit.transform.parent.gameObject ;
					FoundTarget ();
					HeadShotSlowMotion = false;
				
				}
			
			} else if (targetHit.transform.tag == "Chest_B1") {
				if (!targetHit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().Is_Dead) {
				
					TempObj2 = targetHit.transform.parent.parent.parent.parent.parent.gameObject ;
					
					FoundTarget ();
					HeadShotSlowMotion = false;
				
				}
			
			}else if (targetHit.transform.tag == "Legs") {
				if (!targetHit.transform.parent.GetComponent<EnemyDetails>().Is_Dead) {
				
					TempObj2 = targetHit.transform.parent.gameObject ;
					
					FoundTarget ();
					HeadShotSlowMotion = false;
				
				}
			
			} else if (targetHit.transform.tag == "Legs_B1") {
				if (!targetHit.transform.parent.parent.GetComponent<EnemyDetails>().Is_Dead) {
				
					TempObj2 = targetHit.transform.parent.parent.gameObject ;
					
					FoundTarget ();
					HeadShotSlowMotion = false;
				
				}
			
			}else {
				// PlayerCol hits are skipped so the player's own collider does not clear the
				// current target.
				if (targetHit.transform.tag != "PlayerCol") {
					LostTarget ();
					HeadShotSlowMotion = false;
				}			
			}
		
		}
		
	
	}


	/// <summary>
	/// Restores normal time, then repeats the immediate headshot kill on the seventh ancestor of
	/// the stored hit if that enemy is still alive. It needs hit to still hold the head collider
	/// from the last ShootBullet; a later shot overwrites it.
	/// </summary>
	public void AfterSlowMotion ()
	{
		Time.timeScale = 1F;
		// Physics step follows timeScale; at 1 this gives the 0.02 s step.
		Time.fixedDeltaTime = 0.02F * Time.timeScale;
		
		GameObject tempObj3 = hit.transform.parent.parent.parent.parent.parent.parent.parent.gameObject;
		
		if (!tempObj3.gameObject.GetComponent<EnemyDetails>().Is_Dead) {
			
			PlayerPrefs.SetInt (MyGameEnums.Total_HeadShots, PlayerPrefs.GetInt (MyGameEnums.Total_HeadShots) + 1);
			PlayerPrefs.SetInt (MyGameEnums.Total_Kills, PlayerPrefs.GetInt (MyGameEnums.Total_Kills) + 1);
			tempObj3.gameObject.GetComponent<Animator> ().SetInteger ("AnimationTo", 20);
			GameManager.myScript.Count_HeadShots++;

			HeadShot_Obj.SetActive (true);
			tempObj3.gameObject.GetComponent<EnemyDetails> ().Enemy_Helath = 0;
			
			GameManager.myScript.EnemyLife = 0;
			
			
			tempObj3.gameObject.GetComponent<EnemyDetails> ().CheckDead2 ();
			
			tempObj3.gameObject.GetComponent<EnemyDetails> ().Blood_HeadShot.gameObject.SetActive (true);
			
			TempObj = tempObj3.gameObject;
			tempObj3.gameObject.GetComponent<EnemyDetails> ().Is_Dead = true;
			if (SoundManager.myScript != null) {
				SoundManager.myScript.Sound_EnemyDie.GetComponent<AudioSource> ().Play ();
			}
			
			HeadShotSlowMotion = false;
			
			// Enemies are alerted only here on the slow-motion path, because ShootBullet skips
			// alerting while aiming at a head.
			Level_EnemyController.myScript.AlertEnemys ();
			
		}

	}

	/// <summary>
	/// Fires only while ReadyToShoot is set, the timer is above zero and player health is above
	/// zero. With no bullets stored it shows the out-of-bullets popup and nothing else.
	/// </summary>
	public void ShootBullet ()
	{
	
		if (ReadyToShoot && TimerScript.myScript.TimerTime > 0 && GameManager.myScript.Player_Health > 0) {

			if (PlayerPrefs.GetInt (MyGameEnums.Total_Bullets) >= 1) {
			
				if (PlayerPrefs.GetInt (MyGameEnums.Total_Bullets) >= 1) {
					PlayerPrefs.SetInt (MyGameEnums.Total_Bullets, PlayerPrefs.GetInt (MyGameEnums.Total_Bullets) - 1);
					UsedBullets++;
				} else {
				
				}


				if (SoundManager.myScript != null) {
					if (SoundManager.myScript.Sound_InGame_B4Shoot.GetComponent<AudioSource> ().isPlaying) {
						SoundManager.myScript.Sound_InGame_B4Shoot.GetComponent<AudioSource> ().Stop ();
						SoundManager.myScript.Sound_InGame_Aftr.GetComponent<AudioSource> ().Play ();
					}
					SoundManager.myScript.Sound_Bullet.GetComponent<AudioSource> ().Play ();
				}
			
				// Snaps the button to alpha 0.1 at once. The second tween brings it back to 0.5
				// over BulletReloadTime after a 0.1 s delay, showing the reload visually.
				iTween.FadeTo (Btn_Shoot.gameObject, iTween.Hash (  
                                 "alpha", .1, 
                                 "time", 0, 
                                 "delay", 0, 
                                 "easetype", iTween.EaseType.linear));
			
				iTween.FadeTo (Btn_Shoot.gameObject, iTween.Hash (  
                                 "alpha", .5, 
                                 "time", BulletReloadTime, 
                                 "delay", .1, 
                                 "easetype", iTween.EaseType.linear));
			
				// Only a ray that hits something clears ReadyToShoot and schedules AfterShoot; a
				// shot into empty space still spends the bullet but leaves firing enabled.
				if (Physics.Raycast (this.transform.position, this.transform.forward, out hit, 15000)) {
					ReadyToShoot = false;
				
					// Each hitting shot widens the main camera's field of view by 4 degrees.
					Camera.main.fieldOfView += 4;
					GameManager.myScript.Count_FiredBullets++;
					Invoke ("AfterShoot", BulletReloadTime);
					// While aiming at a head, alerting waits until the kill is resolved.
					if (!HeadShotSlowMotion) {
						Level_EnemyController.myScript.AlertEnemys ();
					}
					if (hit.transform.tag == "Head" || hit.transform.tag == "Head_B1") {
						print ("Bullet Hit");
						GameObject tempObj3 = hit.transform.parent.parent.parent.parent.parent.parent.parent.gameObject;
						// Slow motion needs a head aim flagged in FindingTarget, an AnimationTo
						// other than 0 or 1, and HeadShotsCount divisible by 3. Starting from 3:
						// the first qualifying headshot slows time (count 4), the next two kill at
						// once (5, 6), and the one after slows again.
						if (HeadShotSlowMotion && tempObj3.gameObject.GetComponent<Animator> ().GetInteger ("AnimationTo") != 0 && tempObj3.gameObject.GetComponent<Animator> ().GetInteger ("AnimationTo") != 1 && HeadShotsCount % 3 == 0) {
						
						
							SoundManager.myScript.Music_Off ();
							AudioForBullet.instance.OnBulletManage (AudioForBullet.instance.FireClip);
							GameObject cll = Instantiate (BulletClone) as GameObject;

							// fixedDeltaTime is multiplied by the current value, e.g. 0.02 × 0.125
							// = 0.0025, so physics keeps pace with the slowed clock.
							Time.timeScale = slowMoTimeScale;
							Time.fixedDeltaTime *= Time.timeScale;
	
	
							HeadShotsCount++;
							// Returning skips the immediate kill and every tag check below;
							// AfterSlowMotion completes the kill later.
							return;
						
						} 
						HeadShotsCount++;
						Debug.LogError (HeadShotsCount + "HeadShoooottt");
						// Immediate kill: zeroes health, sets AnimationTo to 20, and adds to the
						// stored headshot and kill totals and the session headshot count.
						if (!tempObj3.gameObject.GetComponent<EnemyDetails> ().Is_Dead) {
						
							PlayerPrefs.SetInt (MyGameEnums.Total_HeadShots, PlayerPrefs.GetInt (MyGameEnums.Total_HeadShots) + 1);
							PlayerPrefs.SetInt (MyGameEnums.Total_Kills, PlayerPrefs.GetInt (MyGameEnums.Total_Kills) + 1);
						
							tempObj3.gameObject.GetComponent<Animator> ().SetInteger ("AnimationTo", 20);
							GameManager.myScript.Count_HeadShots++;
						
						
						
							HeadShot_Obj.SetActive (true);
							tempObj3.gameObject.GetComponent<EnemyDetails> ().Enemy_Helath = 0;
						
							GameManager.myScript.EnemyLife = 0;
						
						
							tempObj3.gameObject.GetComponent<EnemyDetails> ().CheckDead2 ();
						
							tempObj3.gameObject.GetComponent<EnemyDetails> ().Blood_HeadShot.gameObject.SetActive (true);
							if (!hit.transform.parent.parent.parent.parent.parent.parent.parent.parent.gameObject.GetComponent<EnemyController_New> ().Is_OnlyRun) {
						
							}
							TempObj = tempObj3.gameObject;
							tempObj3.gameObject.GetComponent<EnemyDetails> ().Is_Dead = true;
							if (SoundManager.myScript != null) {
								SoundManager.myScript.Sound_EnemyDie.GetComponent<AudioSource> ().Play ();
							}
						}

													
						
					}
					// Chest tags subtract 50 health and leg tags 35, with CheckDead run after each
					// subtraction. For an enemy at 100 health, one chest hit leaves 50 and a
					// following leg hit leaves 15. The reaction animation plays only if
					// AnimationTo is not 5, 3 or 1 and the enemy is still alive.
					if (hit.transform.tag == "Chest_B1" && !hit.transform.parent.parent.parent.parent.parent.gameObject.GetComponent<EnemyDetails>().Is_Dead) {
						if (!hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().Is_Hurted) {
							hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().Is_Hurted = true;
						}
						hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().Enemy_Helath -= 50;
						hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().CheckDead();	
					
						if (hit.transform.parent.parent.parent.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 5 && hit.transform.parent.parent.parent.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 3 && hit.transform.parent.parent.parent.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 1 && !hit.transform.parent.parent.parent.parent.parent.GetComponent<EnemyDetails>().Is_Dead) {
							hit.transform.parent.parent.parent.parent.parent.GetComponent<Animator>().SetInteger("AnimationTo", 1);
						
						
							TempObj = hit.transform.parent.parent.parent.parent.parent.gameObject;
						
						
							// The EnemyController_New sits one level above the object holding
							// EnemyDetails.
							hit.transform.parent.parent.parent.parent.parent.parent.GetComponent<EnemyController_New>().Check_CrouchPoint();
						}
					
					} 
					if (hit.transform.tag == "Chest" && !hit.transform.parent.gameObject.GetComponent<EnemyDetails>().Is_Dead) {
						if (!hit.transform.parent.GetComponent<EnemyDetails>().Is_Hurted) {
							hit.transform.parent.GetComponent<EnemyDetails>().Is_Hurted = true;
						}
						hit.transform.parent.GetComponent<EnemyDetails>().Enemy_Helath -= 50;
						hit.transform.parent.GetComponent<EnemyDetails>().CheckDead();	
					
						// Unlike the B1 chest case, the plain Chest reaction is also skipped when
						// the controller's Is_OnlyRun is set.
						if (hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 5 && hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 3 && hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 1 && !hit.transform.parent.GetComponent<EnemyDetails>().Is_Dead && !hit.transform.parent.parent.GetComponent<EnemyController_New>().Is_OnlyRun) {
							hit.transform.parent.GetComponent<Animator>().SetInteger("AnimationTo", 1);
						
						
							TempObj = hit.transform.parent.gameObject;
						
						
							hit.transform.parent.parent.GetComponent<EnemyController_New>().Check_CrouchPoint();
						
						}
					
					}
	    			
					if (hit.transform.tag == "Legs" && !hit.transform.parent.gameObject.GetComponent<EnemyDetails>().Is_Dead) {
						if (!hit.transform.parent.GetComponent<EnemyDetails>().Is_Hurted) {
							hit.transform.parent.GetComponent<EnemyDetails>().Is_Hurted = true;
						}
						hit.transform.parent.GetComponent<EnemyDetails>().Enemy_Helath -= 35;
						hit.transform.parent.GetComponent<EnemyDetails>().CheckDead();	
					
					
						if (hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 3 && hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 5 && hit.transform.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 1 && !hit.transform.parent.parent.GetComponent<EnemyController_New>().Is_OnlyRun && !hit.transform.parent.GetComponent<EnemyDetails>().Is_Dead) {
							hit.transform.parent.GetComponent<Animator>().SetInteger("AnimationTo", 1);
							hit.transform.parent.parent.GetComponent<EnemyController_New>().Check_CrouchPoint();
							Level_EnemyController.myScript.AlertEnemys();
							TempObj = hit.transform.parent.gameObject;
						
						

							print ("This is Leg");
						}
					
					
					}

					if (hit.transform.tag == "Legs_B1" && !hit.transform.parent.parent.gameObject.GetComponent<EnemyDetails>().Is_Dead) {
						if (!hit.transform.parent.parent.GetComponent<EnemyDetails>().Is_Hurted) {
							hit.transform.parent.parent.GetComponent<EnemyDetails>().Is_Hurted = true;
						}
						hit.transform.parent.parent.GetComponent<EnemyDetails>().Enemy_Helath -= 35;
						hit.transform.parent.parent.GetComponent<EnemyDetails>().CheckDead();	
					
					
						if (hit.transform.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 3 && hit.transform.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 5 && hit.transform.parent.parent.GetComponent<Animator>().GetInteger("AnimationTo") != 1 && !hit.transform.parent.parent.GetComponent<EnemyDetails>().Is_Dead) {
							hit.transform.parent.parent.GetComponent<Animator>().SetInteger("AnimationTo", 1);
							hit.transform.parent.parent.parent.GetComponent<EnemyController_New>().Check_CrouchPoint();
							Level_EnemyController.myScript.AlertEnemys();
							TempObj = hit.transform.parent.parent.gameObject;
						
						
							print ("This is Leg");
						}
					
					
					}

					// Barrels and wood boxes hand the hit to their own components and always alert
					// enemies.
					if (hit.transform.tag == "Oil_Barrel") {

						hit.transform.gameObject.GetComponent<OilBar_Ctrl>().Bomb_On();
						
					
						Level_EnemyController.myScript.AlertEnemys();
					}
	
	
					if (hit.transform.tag == "WoodBoxes") {

						hit.transform.gameObject.GetComponent<WoodFire_Ctrl>().On_Fire();
						
					
						Level_EnemyController.myScript.AlertEnemys();
					}

					// Base and Prop hits spawn smoke at the impact point; the field keeps only the
					// latest instance.
					if (hit.transform.tag == "Base" || hit.transform.tag == "Prop") {
						
						Smoke_Effect_temp = Instantiate (Smoke_Effect, hit.point, Smoke_Effect.transform.rotation) as GameObject ;
	
					
					}
	
				}
			} else {
				NoBullets_PopUp ();
			}
		}

	
	}
	
	
	/// <summary>
	/// Darkens the screen with BlackPng to alpha 0.45, shows the out-of-bullets panel with a
	/// bounce-eased scale tween, and after 0.3 s raises the store button to alpha 0.5, the
	/// threshold ButtonEventDown needs to accept store clicks.
	/// </summary>
	void NoBullets_PopUp ()
	{
		iTween.FadeTo (BlackPng.gameObject, iTween.Hash (  
	                           "alpha", .45, 
	                           "time", .2, 
	                           "delay", 0, 
	                           "easetype", iTween.EaseType.linear));	
		iTween.FadeTo (Panle_OuofBullets.gameObject, iTween.Hash (  
	                           "alpha", .5, 
	                           "time", 0, 
	                           "delay", 0, 
	                           "easetype", iTween.EaseType.linear));	
		iTween.ScaleTo (Panle_OuofBullets.gameObject, iTween.Hash (
                            "x", 0,
                            "y", 0,
							"time", .4,
                           	"delay", 0,
	                           "easetype", iTween.EaseType.easeOutBounce));	
		
		
		iTween.FadeTo (Btn_Store.gameObject, iTween.Hash (  
	                           "alpha", .5, 
	                           "time", 0, 
	                           "delay", .3, 
	                           "easetype", iTween.EaseType.linear));
		
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}
	
	
	/// <summary>
	/// Invoked by ShootBullet after BulletReloadTime to re-enable firing.
	/// </summary>
	void AfterShoot ()
	{
		ReadyToShoot = true;
	}
	
	/// <summary>
	/// Swaps to the on-target crosshair, shows the enemy's Arrow when one is assigned, and copies
	/// its name and health into GameManager before Check_EnemyLife_On runs.
	/// </summary>
	void FoundTarget ()
	{
	
		TargetTex [0].gameObject.SetActive (false);
		TargetTex [1].gameObject.SetActive (true);
		
		if (TempObj2.GetComponent<EnemyDetails> ().Arrow != null) {
		
			TempObj2.GetComponent<EnemyDetails> ().Arrow.SetActive(true);
		}
	
		GameManager.myScript.Text_EnemyName.text = "" + TempObj2.GetComponent<EnemyDetails> ().Enemy_Name;
	
	
		GameManager.myScript.EnemyLife = TempObj2.GetComponent<EnemyDetails> ().Enemy_Helath;
		GameManager.myScript.Check_EnemyLife_On ();
	
	}
	
	/// <summary>
	/// Restores the idle crosshair and turns off the enemy life display.
	/// </summary>
	void LostTarget ()
	{
		TargetTex [0].gameObject.SetActive (true);
		TargetTex [1].gameObject.SetActive (false);
		GameManager.myScript.Check_EnemyLife_Off ();
		
	}
	
	
	
	/// <summary>
	/// Static, so it is shared by all instances and keeps its value across scene loads. Its start
	/// value of 3 lets the first qualifying headshot slow time.
	/// </summary>
	public static int HeadShotsCount = 3;
	/// <summary>
	/// Last enemy object hit or killed by a shot.
	/// </summary>
	GameObject TempObj;
	/// <summary>
	/// Cleared by a hitting shot and set back by AfterShoot.
	/// </summary>
	bool ReadyToShoot = true;
	
	/// <summary>
	/// Divisor for slowMoTimeScale in Start.
	/// </summary>
	float factor = 8f;
	
	
}
