/*
 * Handles the game-over screen's menu, restart and exit buttons, and Escape quits on any platform.
 * On the listed desktop builds, holding the mouse shows pressed textures. Releasing it loads
 * gamePlay or menuScene, or quits, depending on which button is under the cursor. The touch path
 * does the same for the first touch on mobile builds.
 */
using UnityEngine;

public class GameOverButtons : MonoBehaviour {

	public GUITexture menuButton;
	public GUITexture restartButton;
	public GUITexture exitButton;
	
	public Texture menuUp;
	public Texture menuDown;
	
	public Texture restartUp;
	public Texture restartDown;
	
	public Texture exitUp;
	public Texture exitDown;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Escape)) {
						Application.Quit();		
			}


		if (Application.platform == RuntimePlatform.LinuxPlayer || 
			Application.platform == RuntimePlatform.WindowsPlayer ||
			Application.platform == RuntimePlatform.OSXPlayer ||
			Application.platform == RuntimePlatform.WindowsEditor ||
			Application.platform == RuntimePlatform.WindowsWebPlayer ||
			Application.platform == RuntimePlatform.OSXWebPlayer) {
						
			// This is true every frame the button is held, so a texture switched to pressed stays
			// that way until the release below resets it.
			if (Input.GetMouseButton (0)) {

				if (restartButton.HitTest (Input.mousePosition)) {
					restartButton.texture = restartDown;
				} 
				
				if (menuButton.HitTest (Input.mousePosition)) {
					menuButton.texture = menuDown;
				}

				if (exitButton.HitTest (Input.mousePosition)) {
					exitButton.texture = exitDown;
				} 
			}

		}				
			
		// This release check sits outside the platform test, so it runs on every platform, not
		// only the desktop ones listed above.
		if (Input.GetMouseButtonUp (0)) {
				
			if (restartButton.HitTest (Input.mousePosition)) {
					Application.LoadLevel ("gamePlay");
				}				
				
			if (menuButton.HitTest (Input.mousePosition)) {
					Application.LoadLevel ("menuScene");
				}

			if (exitButton.HitTest (Input.mousePosition)) {
				Application.Quit();
			}

				menuButton.texture = menuUp;
				restartButton.texture = restartUp;
				exitButton.texture = exitUp;

			}
	
		if (Application.platform == RuntimePlatform.Android ||
			Application.platform == RuntimePlatform.IPhonePlayer ||
			Application.platform == RuntimePlatform.WP8Player) {
				
				if (Input.touchCount > 0) {
				
						// Only the first touch is read; any other fingers are ignored.
						Touch touch = Input.GetTouch (0);
				
						if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary) {
								
							if (restartButton.HitTest (touch.position)) {
									restartButton.texture = restartDown;
								} 
								
							if (menuButton.HitTest (touch.position)) {
									menuButton.texture = menuDown;
								}

						if (exitButton.HitTest (touch.position)) {
							exitButton.texture = exitDown;
						} 

						}
											
						// The scene change or quit happens on release. The textures are reset
						// after any ended touch, whether or not it hit a button.
						if (touch.phase == TouchPhase.Ended) {
			
						if (restartButton.HitTest (touch.position)) {
										Application.LoadLevel ("gamePlay");
									}				
									
							if (menuButton.HitTest (touch.position)) {
										Application.LoadLevel ("menuScene");
									}
						
						if (exitButton.HitTest (touch.position)) {
							Application.Quit();
						}

									menuButton.texture = menuUp;
									restartButton.texture = restartUp;
									exitButton.texture = exitUp;
								}
					}
			}
		}
}
