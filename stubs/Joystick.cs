// Stand-in for the touch joystick of Unity's standard assets, which can't be had here: a script
// on the joystick's GUITexture that reads the touch that began on it.
using UnityEngine;

public class Joystick : MonoBehaviour {

	/// <summary>
	/// The touch's offset from the texture's centre over half its size, each axis -1 to 1; zero
	/// while no touch that began on it is down.
	/// </summary>
	public Vector2 position;

	int fingerId = -1;

	void Update () {
		position = new Vector2(0f, 0f);
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
				fingerId = touch.fingerId;
			if (touch.fingerId != fingerId)
				continue;
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				fingerId = -1;
				continue;
			}
			Rect rect = guiTexture.GetScreenRect();
			position.x = Mathf.Clamp((touch.position.x - rect.x - rect.width / 2) / (rect.width / 2), -1f, 1f);
			position.y = Mathf.Clamp((touch.position.y - rect.y - rect.height / 2) / (rect.height / 2), -1f, 1f);
		}
	}
}
