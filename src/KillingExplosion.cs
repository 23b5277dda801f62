/*
 * Damages whatever is near this object while the static Exploded flag is set. While Exploded
 * holds, each FixedUpdate finds colliders within 0.75 units on enemyLayer. It gives each "Enemy"
 * five hits and takes 10 from tiger health for a "Tiger", disabling its own collider, and a
 * coroutine clears Exploded after 0.05 s. The first time a tiger is hit with more than one tiger
 * left, or four enemy hits are counted, it zooms the matching text animator for 1.25 s. Reaching
 * targetX destroys it and clears InstantiatingNewExplosionObjects.AlreadyExist.
 */
using UnityEngine;
using System.Collections;

public class KillingExplosion : MonoBehaviour {

	public LayerMask enemyLayer;
	public float targetX;

	public static bool Exploded;
	BulletHitScript characterBloodObj;

	public int enemyCount;
	bool executeOnce;
	
	public Animator dontKillTiger, awesomeShot;

	bool tigerKill;
	Vector3 tempTextPosOld, tempPosNew;
	// Use this for initialization
	void Start () {
		Exploded = false;
		enemyCount = 0;
		executeOnce = true;
		tigerKill = false;
		dontKillTiger = GameObject.Find ("DONTKILLTIGERS").GetComponent<Animator> ();
		awesomeShot = GameObject.Find ("SUPERSHOT").GetComponent<Animator> ();
		tempTextPosOld = dontKillTiger.transform.position;
		tempPosNew = tempTextPosOld;
		tempPosNew.x =0;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(transform.position.x <= targetX)
		{
			InstantiatingNewExplosionObjects.AlreadyExist = false;
			Destroy(gameObject);
		}
	}

	void FixedUpdate()
	{
		if(Exploded)
		{
			// Exploded stays true for about 0.05 s, so the overlap check repeats over several
			// physics steps.
			StartCoroutine(waitForSomeTime());//delay of 0.05f
			Collider2D[] cldrs = Physics2D.OverlapCircleAll(transform.position,0.75f,enemyLayer);
			
			foreach(Collider2D cldr in cldrs)
			{
				
				if(cldr.gameObject.tag =="Enemy")
				{
					characterBloodObj= cldr.transform.GetComponent<BulletHitScript>();
					characterBloodObj.increaseBulletHit(5);
					transform.collider2D.enabled = false;

					enemyCount ++;
				}
				else if(cldr.gameObject.tag == "Tiger")
				{
					transform.collider2D.enabled = false;

					TigerHealth.HEALTH -=10;
					tigerKill = true;
				}
			}
		}

		if (executeOnce && tigerKill && InstantiateTiger.NOOFTIGERSLEFT >1)
		{
			dontKillTiger.SetBool("Zoom",true);
			StartCoroutine (changeToOldPos (dontKillTiger));
			executeOnce = false;
		}
		else if (executeOnce && enemyCount >= 4)
		{
			awesomeShot.SetBool("Zoom",true);
			StartCoroutine (changeToOldPos (awesomeShot));
			executeOnce = false;
		}
	}



	IEnumerator waitForSomeTime()
	{
		yield return new WaitForSeconds (0.05f);
		Exploded = false;
	}

	IEnumerator changeToOldPos(Animator obj)
	{
		yield return new WaitForSeconds (1.25f);
		obj.SetBool ("Zoom", false);
	}
}
