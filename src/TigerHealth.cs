/*
 * Tracks a tiger's health through the static HEALTH that bullets lower. Each frame it starts
 * bleeding at half health and flags a new tiger at zero. After death it disables movement and the
 * collider, drops the tiger to fallYPos and slides it left until outXPos, then destroys it.
 */
using UnityEngine;

public class TigerHealth : MonoBehaviour {

	public int tigerHealth = 10;
	public static bool ReduceHealth;
	public static int HEALTH = 10;
	public int tempHealth;
	public bool dead;
	public float  fallYPos;
	public float  outXPos;
	public float backSpeed;
	public Animator anim;
	public TigerMovement tigetMoveScript;
	public bool ExecuteOnce;
	public bool BloodExecuteOnce;
	void Start () 
	{
		// Start resets the shared static value, so each new tiger begins at its own tigerHealth.
		HEALTH = tigerHealth;
		tempHealth = HEALTH;
		dead = false;
		ExecuteOnce = true;
		BloodExecuteOnce = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		tempHealth = HEALTH;
		// Integer division sets the threshold, e.g. 10 gives 5 and 9 gives 4; BloodExecuteOnce
		// makes this fire once.
		if(HEALTH <= tigerHealth / 2 && BloodExecuteOnce)
		{
			anim.SetBool("BloodRun",true);
			SoundScript.Instance.PlayTigerClip();
			BloodExecuteOnce = false;
		}
		// Death comes when health reaches zero, so a 10-health tiger dies on its tenth hit.
		if(HEALTH <= 0 && ExecuteOnce)
		{
			HEALTH = 0;
			dead = true;
			// The flag asks InstantiateTiger for a replacement, and ExecuteOnce keeps it to a
			// single request.
			InstantiateTiger.InstantiateNewTiger = true;
			ExecuteOnce = false;
		}
		if(dead)
		{
			tigetMoveScript.enabled = false;
			anim.SetBool("Dead",true);
			collider2D.enabled = false; 	
			Vector3 tempPos = transform.position;
			tempPos.y = fallYPos;
			transform.position = tempPos;
			if(transform.position.x >= outXPos)
			{
				// Moves left along its own right axis at backSpeed until x falls below outXPos.
				transform.Translate(transform.right * -1 * backSpeed * Time.deltaTime);
			}
			else
			{
				Destroy(this.gameObject);
			}
		}
	}
}
