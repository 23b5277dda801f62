/*
 * Sends the player back to "menuScene" on Escape or on a press and release of the backButton GUI
 * texture. Desktop and web players use the left mouse button, while Android, iOS and Windows Phone
 * use only the first touch. Both paths show backDown while pressed over the button and restore
 * backUp on release.
 */
using UnityEngine;

public class BackButtonScript : MonoBehaviour {
	public GUITexture backButton;
	public Texture backUp,backDown;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (Input.GetKey (KeyCode.Escape))
		Application.LoadLevel ("menuScene");

		if (Application.platform == RuntimePlatform.LinuxPlayer ||Application.platform == RuntimePlatform.WindowsPlayer||
		    Application.platform == RuntimePlatform.OSXPlayer ||Application.platform == RuntimePlatform.WindowsEditor  ||
		    Application.platform == RuntimePlatform.WindowsWebPlayer ||Application.platform == RuntimePlatform.OSXWebPlayer)  
		{
			if(Input.GetMouseButton(0) && backButton.HitTest(Input.mousePosition))
			{
				backButton.texture=backDown;
			}
			if(Input.GetMouseButtonUp(0))
			{
				// A release outside the button cancels the scene change, but the up texture is
				// restored either way.
				if(backButton.HitTest(Input.mousePosition))
					Application.LoadLevel("menuScene");
				backButton.texture=backUp;
			}
		}
		if (Application.platform == RuntimePlatform.Android ||
		    Application.platform == RuntimePlatform.IPhonePlayer ||
		    Application.platform == RuntimePlatform.WP8Player) {
			if (Input.touchCount > 0) {
				Touch touch = Input.GetTouch (0);
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary) {
					if (backButton.HitTest (touch.position)) {
						backButton.texture=backDown;
					}
				}
				if (touch.phase == TouchPhase.Ended) {
					if (backButton.HitTest (touch.position)) {
						Application.LoadLevel ("menuScene");
					}
					backButton.texture=backUp;
				}
			}
		}
	}
}
