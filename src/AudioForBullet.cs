using UnityEngine;

/// <summary>
/// The bullet sounds of the slow-motion headshot.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioForBullet : MonoBehaviour {

	public static AudioForBullet instance;
	public AudioClip BulletPassClip;
	public AudioClip SkullHit;
	public AudioClip FireClip;

	void Awake ()
	{
		instance = this;
	}

	public void OnBulletManage (AudioClip clip)
	{
		GetComponent<AudioSource> ().PlayOneShot (clip);
	}
}
