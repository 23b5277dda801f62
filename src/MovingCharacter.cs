/*
 * Patrols the object back and forth along x between leftTargetLimit and rightTargetLimit. Reaching
 * or passing the right limit sends it left at backMoveSpeed, and reaching the left limit sends it
 * right at frontMoveSpeed. Each instance draws both speeds at random from 0.25 to 1.
 */
using UnityEngine;

public class MovingCharacter : MonoBehaviour {
	public float moveSpeed;
	public float frontMoveSpeed;
	public float backMoveSpeed;

	public float targetLimit;
	Vector3 tempPos;

	public int direction;

	public float leftTargetLimit;
	public float rightTargetLimit;

	// Use this for initialization
	void Start () {
		tempPos = transform.position;
		frontMoveSpeed = Random.Range (0.25f, 1.0f);
		backMoveSpeed = Random.Range (0.25f, 1.0f);
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.x != targetLimit) {
			transform.Translate (transform.right * direction * moveSpeed * Time.deltaTime);
		}

		if(transform.position.x >=rightTargetLimit)
		{
			targetLimit = leftTargetLimit;
			direction = -1;
			moveSpeed = backMoveSpeed;
		}
		else if(transform.position.x <= leftTargetLimit)
		{
			targetLimit = rightTargetLimit;
			direction = 1;
			moveSpeed = frontMoveSpeed;
		}
	}
}
