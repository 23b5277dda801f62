/*
 * Runs the main menu's three GUITexture buttons. A press over a button swaps in its "down"
 * texture. Releasing over a button loads its scene, and every release restores all "up" textures.
 * Mouse input is read on desktop and web players and touch input on phones. A PlayerPrefs key
 * sends the first Play to the tutorial and later ones to gameplay.
 */
using UnityEngine;
public class MenuScript : MonoBehaviour {

	public GUITexture playButton;
	public GUITexture helpButton;
	public GUITexture aboutButton;
	public Texture playUp;
	public Texture playDown;
	public Texture aboutUp;
	public Texture aboutDown;
	public Texture helpUp;
	public Texture helpDown;
	
	public bool loadGamePlayLevel;
	void Start () 
	{
	
			// A LoadTutorial value above 0 means the tutorial has already been shown.
			if(PlayerPrefs.GetInt("LoadTutorial",0) > 0) {
				loadGamePlayLevel = true;
			} else {
				loadGamePlayLevel = false;
			}
		}
	
	// Update is called once per frame
	void  Update (){
if(Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();}

// Press highlighting for mouse input is limited to desktop, editor and web players.
if(Application.platform == RuntimePlatform.WindowsWebPlayer ||  Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer){
			if(Input.GetMouseButton(0)){
		
			if(playButton.HitTest(Input.mousePosition)){
				playButton.texture = playDown;
			}
			if(aboutButton.HitTest(Input.mousePosition)){
				aboutButton.texture = aboutDown;
			}
			
			if(helpButton.HitTest(Input.mousePosition)){
				helpButton.texture = helpDown;
			}
				
			}
			}
			
			// This release check is outside the desktop platform test above, so it runs on every
			// platform.
			if(Input.GetMouseButtonUp(0)){
				if(playButton.HitTest(Input.mousePosition)){
				          if(loadGamePlayLevel){
					          Application.LoadLevel("gamePlay");
				          } else {
					          // Storing a positive value makes Start pick gameplay on later
					          // visits, so the tutorial appears only once.
					          PlayerPrefs.SetInt("LoadTutorial",20);
					          Application.LoadLevel("tutorial");
				          }
						}
				if(aboutButton.HitTest(Input.mousePosition)){
				       	Application.LoadLevel("aboutScene");
			       }
			
				if(helpButton.HitTest(Input.mousePosition)){
						Application.LoadLevel("helpScene");
				}

				playButton.texture = playUp;
				aboutButton.texture = aboutUp;
				helpButton.texture = helpUp;
				}
				
				
if(Application.platform ==RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer  || Application.platform == RuntimePlatform.WP8Player){
			if(Input.touchCount > 0){
			var touch = Input.GetTouch(0);
			// A held touch counts as a press, so the highlight stays while the finger rests on the
			// button.
			if(touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary){
			if(playButton.HitTest(touch.position)){
				playButton.texture = playDown;
			}
			if(aboutButton.HitTest(touch.position)){
				aboutButton.texture = aboutDown;
			}
			
			if(helpButton.HitTest(touch.position)){
				helpButton.texture = helpDown;
			}
				
			}
			// The touch's end acts like the mouse release, loading the hit button's scene and then
			// resetting all textures.
			if(touch.phase == TouchPhase.Ended){
				if(playButton.HitTest(touch.position)){
					if(loadGamePlayLevel){
					      Application.LoadLevel("gamePlay");
				    } else {
					      PlayerPrefs.SetInt("LoadTutorial",20);
					      Application.LoadLevel("tutorial");
				     }
						}
				if(aboutButton.HitTest(touch.position)){
				       	Application.LoadLevel("aboutScene");
			       }
			
				if(helpButton.HitTest(touch.position)){
						Application.LoadLevel("helpScene");
				}

				playButton.texture = playUp;
				aboutButton.texture = aboutUp;
				helpButton.texture = helpUp;
				}
				}
				}
		
	}
}
