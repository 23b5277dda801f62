/*
 * Turns player input into fire and reload requests by setting the static FIRE and RELOAD flags on
 * FiringScripts. On desktop and editor platforms the Jump button fires and the R key reloads. On
 * mobile platforms, touches on the two GUITextures do the same and swap between pressed and
 * released textures. Fire is requested only while NOOFBULLETS is above zero; otherwise the empty
 * clip plays instead.
 */
using UnityEngine;

public class FireAndReloadButtonScript : MonoBehaviour {

	public GUITexture fireButton;
	public GUITexture reloadButton;

	public Texture fireUp;
	public Texture fireDown;
	
	public Texture reloadUp;
	public Texture reloadDown;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		//pc Control section
		if (Application.platform == RuntimePlatform.MetroPlayerX64 ||
			Application.platform == RuntimePlatform.MetroPlayerX86 ||
			Application.platform == RuntimePlatform.OSXEditor 
			|| Application.platform == RuntimePlatform.OSXPlayer 
			|| Application.platform == RuntimePlatform.WindowsEditor 
			|| Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer) {

			//Fire section

			if(Input.GetButtonDown ("Jump")){
				if(FiringScripts.NOOFBULLETS > 0){
					FiringScripts.FIRE = true;

				}else{
					SoundScript.Instance.PlayEmptyClip();
				} 
			}
			
			//Reload Section
			if (Input.GetKeyDown(KeyCode.R)) {
				FiringScripts.RELOAD = true;	
			
			}
		}

		//mobile control
		if (Application.platform == RuntimePlatform.Android ||
			Application.platform == RuntimePlatform.BB10Player ||
			Application.platform == RuntimePlatform.IPhonePlayer ||
			Application.platform == RuntimePlatform.WP8Player) 
		{
			//For starting section
			if (Input.touchCount > 0) {
				// Every touch is checked, so two fingers can press both buttons in the same frame.
				for(int i=0;i<Input.touchCount;i++){	
					Touch touch = Input.GetTouch(i);
					
					// Began and Stationary show the pressed texture; a touch in the Moved phase
					// changes nothing.
					if(touch.phase == TouchPhase.Began||touch.phase == TouchPhase.Stationary){
						
						if(fireButton.HitTest(touch.position)){
							fireButton.texture = fireDown;
						}
						
						else if(reloadButton.HitTest(touch.position)){
							reloadButton.texture = reloadDown;
						}
						
					}
					// Actions happen on release, not on press. Any touch that ends, even off both
					// buttons, resets both textures to their up state.
					if(touch.phase == TouchPhase.Ended){
						
						if(fireButton.HitTest(touch.position)){
							if(FiringScripts.NOOFBULLETS > 0){
								FiringScripts.FIRE = true;
							}
							else{
								SoundScript.Instance.PlayEmptyClip();
							}
						}
						
						else if(reloadButton.HitTest(touch.position)){
								FiringScripts.RELOAD = true;
						}
						
						fireButton.texture = fireUp;
						reloadButton.texture = reloadUp;
					}
				}
			}
		}
	}
}
