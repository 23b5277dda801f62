using UnityEngine;

public class ResettingBackGround : MonoBehaviour {
	public float targetXPos;
	public float deltaDistance;
	public Transform nextObject;
	Vector3 tempPos;

	public float resetXPos;
	// Use this for initialization
	void Start () {
		tempPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Once past targetXPos, the piece jumps to deltaDistance right of nextObject so the pieces
		// chain without gaps. Without nextObject it goes to resetXPos. y and z keep their start
		// values.
		if (transform.position.x <= targetXPos) {
			if(nextObject != null){
				tempPos.x = nextObject.position.x+deltaDistance;
			}
			else{
				tempPos.x = resetXPos;
			}
			transform.position = tempPos;
		}
	}
}
