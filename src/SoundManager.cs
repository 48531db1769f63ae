using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every sound of a scene, each an object with its AudioSource. The theme tracks, the menu
/// tracks and the in-game tracks are music; the helicopter is the ambience; the rest are effects.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager myScript;

	// Music
	public GameObject Sound_B4Menu, Sound_Menu, Sound_SelectionPage;
	public GameObject Sound_Theme1_1, Sound_Theme1_2, Sound_Theme2_1, Sound_Theme2_2, Sound_Theme3_1, Sound_Theme3_2;
	public GameObject Sound_InGame_B4Shoot, Sound_InGame_Aftr;

	// Ambience
	public GameObject Sound_Helicopter;

	// Effects
	public GameObject Sound_BtnTap, Sound_BtnNext, Sound_PlayBtn, Sound_PopUp, Sound_TypeWriter;
	public GameObject Sound_Bullet, Sound_EnemyDie, Sound_Die, Sound_LC, Sound_LF;

	GameObject[] Musics, Effects;

	// The music Music_Off stopped, played again by Music_On.
	List<AudioSource> Musics_Off = new List<AudioSource> ();

	void Awake ()
	{
		myScript = this;

		Musics = new GameObject[] {
			Sound_B4Menu, Sound_Menu, Sound_SelectionPage,
			Sound_Theme1_1, Sound_Theme1_2, Sound_Theme2_1, Sound_Theme2_2, Sound_Theme3_1, Sound_Theme3_2,
			Sound_InGame_B4Shoot, Sound_InGame_Aftr
		};
		Effects = new GameObject[] {
			Sound_BtnTap, Sound_BtnNext, Sound_PlayBtn, Sound_PopUp, Sound_TypeWriter,
			Sound_Bullet, Sound_EnemyDie, Sound_Die, Sound_LC, Sound_LF
		};
	}

	/// <summary>
	/// Stops the music and the effects; the helicopter keeps going until Stop_Ambience.
	/// </summary>
	public void Stop_AllSound ()
	{
		foreach (GameObject sound in Musics) {
			sound.GetComponent<AudioSource> ().Stop ();
		}
		foreach (GameObject sound in Effects) {
			sound.GetComponent<AudioSource> ().Stop ();
		}
		Musics_Off.Clear ();
	}

	public void Stop_Ambience ()
	{
		Sound_Helicopter.GetComponent<AudioSource> ().Stop ();
	}

	public void Music_Off ()
	{
		foreach (GameObject sound in Musics) {
			AudioSource music = sound.GetComponent<AudioSource> ();
			if (music.isPlaying) {
				music.Stop ();
				if (!Musics_Off.Contains (music)) {
					Musics_Off.Add (music);
				}
			}
		}
	}

	public void Music_On ()
	{
		foreach (AudioSource music in Musics_Off) {
			if (music != null) {
				music.Play ();
			}
		}
		Musics_Off.Clear ();
	}
}
