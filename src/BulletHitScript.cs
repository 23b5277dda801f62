/*
 * Handles one enemy's attack on the tiger and its death. While alive, every bulletTimeLimit
 * seconds it plays the Shoot animation and sound and takes 1 from TigerHealth.HEALTH.
 * increaseBulletHit drives the blood animations and, at maxBulletsHit, kills the enemy. Once dead,
 * Update holds it at fallYPos and slides it left until x drops below outXPos, then destroys it.
 */
using UnityEngine;

public class BulletHitScript : MonoBehaviour {
	public int noOfBulletsHit;
	public int maxBulletsHit = 3;

	private Animator anim;

	public float outXPos = -4;
	public float fallYPos;

	//gunshot time

	public float bulletTimeCounter;
	public float bulletTimeLimit;

	private bool dead;

	// Use this for initialization
	void Start () {
		noOfBulletsHit = 0;
		anim = transform.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (dead) {
			Vector3 tempLeftPos = transform.position;
			tempLeftPos.y = fallYPos;
			transform.position = tempLeftPos;
			if(transform.position.x >= outXPos)
				transform.Translate(transform.right *-1 *0.75f * Time.deltaTime);
			else
				Destroy(gameObject);
		}
		else
		{
			bulletTimeCounter += Time.deltaTime;

			if(bulletTimeCounter >= bulletTimeLimit)
			{
				anim.SetBool("Shoot",true);
				SoundScript.Instance.PlayEnemySound();
				
				TigerHealth.HEALTH -= 1;
				TigerHealth.ReduceHealth = true;
				bulletTimeCounter = 0;
			}
			else
			{
				anim.SetBool("Shoot",false);
				TigerHealth.ReduceHealth = false;
			}					
		}
	}

	public void increaseBulletHit(int value)
	{
		noOfBulletsHit += value;

		// A large increment skips the blood stages. With the default maxBulletsHit of 3,
		// increaseBulletHit(5) from 0 gives 5 and goes straight to death.
		if(noOfBulletsHit == 1)
		{
			anim.SetBool("Blood1",true);
		}
		else if(noOfBulletsHit == 2)
		{
			anim.SetBool("Blood2",true);
		}
		else if(noOfBulletsHit >= maxBulletsHit)
		{
			gameObject.collider2D.enabled = false;
			transform.GetComponent<MovingCharacter>().enabled= false;
			anim.SetBool("Dead",true);
			dead = true;

			InstantiatingNewCharacters.NoOfEnemies--;
			ScoreCalculator.PlayerScore+=10;
		}

	}
}
