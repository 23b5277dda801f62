/*
 * Resolves a bullet's 2D trigger hits by the tag of what it touched. It drives animator flags on
 * the bullet and the target, and passes damage through other scripts. Enemies get a
 * BulletHitScript count, tigers lose one from the shared static TigerHealth.HEALTH, and explosions
 * start their blast and set KillingExplosion.Exploded.
 */
using UnityEngine;

public class BulletScript : MonoBehaviour {

    public bool onEnemy;
    public Sprite bloodSprite;
    public BulletHitScript characterBloodObj;
    public Animator hurdleAnimator;
    Animator explosionAnim;
    public Animator bulletAnim;
	// Use this for initialization
	void Awake () 
    {
	}
	
	void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.tag == "Hurdles")
        {
            hurdleAnimator = obj.gameObject.GetComponent<Animator>();
            hurdleAnimator.SetBool("Hit", true);
            bulletAnim.SetBool("Hurdle", true);
        }
        else if (obj.gameObject.tag == "Boat")
        {
            bulletAnim.SetBool("Hurdle", true);
        }
        
        else if(obj.gameObject.tag == "Enemy")
        {
            characterBloodObj = obj.transform.GetComponent<BulletHitScript>();
            characterBloodObj.increaseBulletHit(1);
            // Turning the collider off stops further trigger events from this bullet, so one
            // bullet scores at most one enemy hit.
            transform.collider2D.enabled = false;
            bulletAnim.SetBool("Enemy", true);
        }
		else if(obj.gameObject.tag == "Tiger")
        {
            transform.collider2D.enabled = false;
			// Static health is shared with TigerHealth, whose Update reads it each frame.
			TigerHealth.HEALTH -= 1;
            bulletAnim.SetBool("Enemy", true);
        }
        else if(obj.gameObject.tag == "Explosion")
        {
            transform.collider2D.enabled = false;
            bulletAnim.SetBool("Enemy", true);
            explosionAnim = obj.GetComponent<Animator>();
            explosionAnim.SetBool("Blast", true);
            SoundScript.Instance.PlayExplosionSound();
            KillingExplosion.Exploded = true;
        }
    }

    public void destroyBullet()
    {
        Destroy(this.gameObject);
    }
}
