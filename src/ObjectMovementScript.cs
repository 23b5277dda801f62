using UnityEngine;

public class ObjectMovementScript : MonoBehaviour {
	public float moveSpeed;
	public int direction;// -1 for left and 1 for right
	
	// Update is called once per frame
	void Update () {
		// Speed is in units per second, and the sign of direction picks left or right.
		transform.Translate (transform.right * direction * moveSpeed * Time.deltaTime);
	}
}
