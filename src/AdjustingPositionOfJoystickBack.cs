using UnityEngine;

public class AdjustingPositionOfJoystickBack : MonoBehaviour {

	public GUITexture joystick;

	// Use this for initialization
	void Start () {

		// Copies the joystick's position and inset so this background sits exactly under it.
		// Running in Start means the joystick's Awake sizing has already happened.
		transform.position  =  joystick.transform.position;
		transform.guiTexture.pixelInset = joystick.pixelInset;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
