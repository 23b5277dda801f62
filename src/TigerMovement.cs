/*
 * Paces a tiger back and forth between two x limits. It uses a separate random speed for each
 * direction and turns when a limit is passed.
 */
using UnityEngine;

public class TigerMovement : MonoBehaviour {

	public float moveSpeed;
	public float  frontMoveSpeed;
	public float backMoveSpeed;
	public float targetLimit;
	private Vector3 tempPos;
	private int  direction;
	public float  timeLimit;
	public float  timeCounter;
	public float  leftTargetLimit;
	public float  rightTargetLimit;
	void Start () 
	{
		tempPos = transform.position;
		// Each tiger picks its own speeds between 0.25 and 1.0, so tigers walk at different paces.
		frontMoveSpeed = Random.Range(0.25f,1.0f);
		backMoveSpeed = Random.Range(0.25f,1.0f);
		direction = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		timeCounter += Time.deltaTime;
		
		if(transform.position.x != targetLimit)
		{
			transform.Translate(transform.right * direction * moveSpeed * Time.deltaTime);
		}
		
			// Passing a limit flips the direction and speed; timeCounter counts seconds since the
			// last turn.
			if(transform.position.x >= rightTargetLimit)
			{
				targetLimit =  leftTargetLimit;
				direction = -1;
				moveSpeed = backMoveSpeed;
				timeCounter = 0;
			}
			else if(transform.position.x <= leftTargetLimit)
			{
				targetLimit = rightTargetLimit;
				direction = 1;
				moveSpeed = frontMoveSpeed;
				timeCounter = 0;
			}
	}
}
