/*
 * Moves a bullet linearly to BulletScript.BulletDirection over 0.5 seconds, turning to face it
 * each frame, and plays a pass sound on start. A trigger hit restores normal time, plays the hit
 * sound, ends slow motion and hides the mesh; DDD resumes music and destroys the bullet 0.55
 * seconds later.
 */
using UnityEngine;
public class BulletMove : MonoBehaviour
{
    GameObject RefObj;

    float Speed = 1;
    
    void Start()
    {
        iTween.MoveTo(gameObject, iTween.
                          Hash("position", BulletScript.BulletDirection,
                               "time", 0.5f,
                               "easetype", iTween.EaseType.linear));
        transform.GetChild(1).gameObject.SetActive(true);
        // Adds a gravity-free Rigidbody after the same 0.5 seconds the tween takes to arrive.
        Invoke("AddRig", 0.5f);
        OnMoveBullet();
    }
    void Update()
    {
        if (BulletScript.myScript)
        {
            Vector3 relativePos = BulletScript.BulletDirection - transform.position;
            Quaternion rotation = Quaternion.LookRotation(relativePos, Vector3.up);
            transform.rotation = rotation;
        }
        
    }

    public void OnMoveBullet()
    {
        AudioForBullet.instance.OnBulletManage(AudioForBullet.instance.BulletPassClip);
    }

    void OnTriggerEnter(Collider other)
    {
        
        Time.timeScale = 1;
        // The physics step is rescaled with the time scale; at scale 1 it is 0.02 seconds.
        Time.fixedDeltaTime = 0.02F * Time.timeScale;
        Debug.LogError("BulletCollided");
        transform.GetChild(1).gameObject.SetActive(false);
        AudioForBullet.instance.OnBulletManage(AudioForBullet.instance.SkullHit);
        SS();
    }

    public void AddRig()
    {
        gameObject.AddComponent<Rigidbody>().useGravity = false;
    }

    public void  SS()
    {
        BulletScript.myScript.AfterSlowMotion();
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        Invoke("DDD",0.55f);
        
    }

    public void DDD()
    {
        SoundManager.myScript.Music_On();
        Destroy(this.gameObject);
    }
}
