/*
 * Pauses and resumes play by toggling Time.timeScale between 0 and 1, the pause-menu object and
 * the static GamePausedBool that other scripts read. Escape toggles the pause on any platform,
 * while losing focus or being paused by the system only turns it on. While paused, the menu,
 * continue and restart buttons respond to the mouse on desktop builds or to the first touch on
 * mobile builds. A press shows the pressed texture, and the release acts and returns all three
 * textures to up.
 */
using UnityEngine;
using System.Collections;

public class PausingGame : MonoBehaviour {

	public GameObject pausingStuff;

	public GUITexture continueButton;
	public GUITexture menuButton;
	public GUITexture restartButton;

	public Texture continueUp;
	public Texture continueDown;
	
	public Texture menuUp;
	public Texture menuDown;
	
	public Texture restartUp;
	public Texture restartDown;

	private bool gamePaused;

	public static bool GamePausedBool = false;


	void Awake(){
		gamePaused = false;
		// Static fields keep their values across level loads, so each scene holding this script
		// starts unpaused here.
		GamePausedBool = false;
	}

	// Update is called once per frame
	void Update () {
	


		if (Input.GetKeyDown (KeyCode.Escape)) {
			pauseGame ();		
		}


		if (Application.platform == RuntimePlatform.MetroPlayerX64 
			|| Application.platform == RuntimePlatform.MetroPlayerX86 
			|| Application.platform == RuntimePlatform.OSXEditor 
			|| Application.platform == RuntimePlatform.OSXPlayer 
			|| Application.platform == RuntimePlatform.WindowsEditor 
			|| Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer) {
			
			//starting section
			if (Input.GetMouseButtonDown (0)) {
				if (gamePaused) {
					
					if (menuButton.HitTest (Input.mousePosition)) {
						menuButton.texture = menuDown;
					} else if (continueButton.HitTest (Input.mousePosition)) {
						continueButton.texture = continueDown;
					} else if (restartButton.HitTest (Input.mousePosition)) {
						restartButton.texture = restartDown;
					}
				}			
			}		
			
			if (Input.GetMouseButtonUp (0)) {
				
				if (gamePaused) {
					if (menuButton.HitTest (Input.mousePosition)) {
						// Unpausing before the load matters because Time.timeScale is global and
						// would otherwise stay 0 in the menu scene.
						pauseGame ();
						Application.LoadLevel ("menuScene");
						
					} else if (continueButton.HitTest (Input.mousePosition)) {
						pauseGame ();
						
					} else if (restartButton.HitTest (Input.mousePosition)) {
						// The coroutine's 0.05-second wait uses scaled time, so it can only finish
						// after pauseGame on the next line sets timeScale back to 1. The order of
						// these two calls within the frame does not matter.
						StartCoroutine(waitForFewSec());
						pauseGame ();
						
					}
					menuButton.texture = menuUp;
					continueButton.texture = continueUp;
					restartButton.texture = restartUp;
				}			
			}			
		}
		
		if (Application.platform == RuntimePlatform.Android 
			|| Application.platform == RuntimePlatform.IPhonePlayer
			|| Application.platform == RuntimePlatform.WP8Player) {
			
			if (gamePaused && Input.touchCount > 0) {
				Touch touch = Input.GetTouch (0);
				
				//starting section
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary) {
					if (menuButton.HitTest (touch.position)) {
						menuButton.texture = menuDown;
					} else if (continueButton.HitTest (touch.position)) {
						continueButton.texture = continueDown;
					} else if (restartButton.HitTest (touch.position)) {
						restartButton.texture = restartDown;
					}
				}
				
				//ending section
				if (touch.phase == TouchPhase.Ended) {
					if (menuButton.HitTest (touch.position)) {
						pauseGame ();
						Application.LoadLevel ("menuScene");
						
					} else if (continueButton.HitTest (touch.position)) {
						pauseGame ();
						
					} else if (restartButton.HitTest (touch.position)) {
						StartCoroutine(waitForFewSec());
						pauseGame ();
						
					}
					menuButton.texture = menuUp;
					continueButton.texture = continueUp;
					restartButton.texture = restartUp;
				}
			}
		}
		}

	/// <summary>
	/// Reloads whichever level is currently loaded, so restart works from any scene holding this
	/// script.
	/// </summary>
	IEnumerator waitForFewSec(){
			yield return new WaitForSeconds(0.05f);
			Application.LoadLevel(Application.loadedLevelName);
	}

		/// <summary>
		/// Losing focus only ever pauses. Regaining focus leaves the game paused until the player
		/// continues.
		/// </summary>
		void OnApplicationFocus(bool focus){
				if (!focus) {
						gamePaused = true;
						GamePausedBool = true;
						pausingStuff.SetActive(true);

						Time.timeScale = 0.0f;
				}			
		}
		
		
		void OnApplicationPause(bool pauseStatus){
				if (pauseStatus) {
						gamePaused=true;
						GamePausedBool = true;
						pausingStuff.SetActive(true);
						Time.timeScale = 0.0f;
				}
		}
		

	/// <summary>
	/// This single toggle serves Escape and all three buttons. The buttons respond only while
	/// paused, so from them it always resumes.
	/// </summary>
	private void pauseGame(){
		if (gamePaused) {
			
			Time.timeScale = 1.0F;
			
			GamePausedBool = false;
			
			gamePaused = false;
			
			pausingStuff.SetActive (false);

			} else {
					gamePaused = true;
					GamePausedBool = true;
					pausingStuff.SetActive (true);		
							
					Time.timeScale = 0.0F;	
				}		
			
	}
		
}
