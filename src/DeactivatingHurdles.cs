/*
 * Once a hurdle reaches targetXPos, moves it back to resetXPos and deactivates it, so the poolers,
 * which hand out only inactive objects, can reuse it.
 */
using UnityEngine;

public class DeactivatingHurdles : MonoBehaviour {

	public float targetXPos;
	private Vector3 tempPos;
	public float resetXPos;

	void OnAwake () {
		tempPos = transform.position;
	}

	void Start () {
		tempPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {

		if (transform.position.x <= targetXPos) {
			tempPos.x = resetXPos;
			transform.position = tempPos;
			gameObject.SetActive(false);
		}
	
	}
}
