/*
 * While the object is at or left of targetXPos, it shows image1 and counts frames. When count
 * reaches a counter redrawn each frame from 2 to 5, it switches to image2 and restarts.
 */
using UnityEngine;

public class DifferentPaths : MonoBehaviour {

	public int count;
	public int counter;
	public float targetXPos;
	public Sprite image1;
	public Sprite image2;
	// Use this for initialization
	void Start () {
		count = 0;
	}

	// Update is called once per frame
	void Update () {
			counter = Random.Range (2, 6);

			if (transform.position.x <= targetXPos) {
				count++;
				gameObject.GetComponent<SpriteRenderer> ().sprite = image1;
			}
			if (count >= counter) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = image2;
				count = 0;
			}
	}
}
