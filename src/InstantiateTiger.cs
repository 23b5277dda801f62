/*
 * Each time the static InstantiateNewTiger flag is set, Update handles it once: it decrements the
 * tiger count, acts on the new count, then clears the flag. Counts 4 to 1 use matching entries in
 * Tigers and instantionPos, and counts 3 and 1 also pulse the hurry-up animator. At zero or below,
 * the failure text animates and gameOver loads after 2.3 seconds. A tiger clip plays every five
 * seconds while tigers remain.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Tracks tigers left. Each time InstantiateNewTiger is raised, one tiger is lost, the health bar
/// shrinks and the next tiger prefab appears.
/// </summary>
public class InstantiateTiger : MonoBehaviour {

	public static int NOOFTIGERSLEFT = 5;

	public static bool InstantiateNewTiger;
	public GameObject[] Tigers;
	public Transform[] instantionPos;

	public Rect tempRect;
	public GUITexture healthGUI;
	public float maxHealthWidth; 
	public int noTiger;

	public Animator failedToSaveTigerText;
	public Animator hurryUpSave;

	private float tigerSoundTimeLimit;
	private float tigerSoundTimeCounter;
	

	// Use this for initialization
	void Start () {
		// The health bar is found by name, and its starting inset width becomes the full width
		// that later steps shrink from.
		healthGUI = GameObject.Find ("tigerHealthGUI").guiTexture;
		tempRect = healthGUI.pixelInset;
		maxHealthWidth = tempRect.width;
		// Static fields keep their values across level loads, so the count is reset here for each
		// new game.
		NOOFTIGERSLEFT = 5;
		tigerSoundTimeLimit = 5.0f;
	}
	
	// Update is called once per frame
	void Update () {
		noTiger = NOOFTIGERSLEFT;
		tigerSoundTimeCounter += Time.deltaTime;

		if (tigerSoundTimeCounter >= tigerSoundTimeLimit && NOOFTIGERSLEFT>0) {
			SoundScript.Instance.PlayTigerClip();
			tigerSoundTimeCounter = 0.0f;
		}

		if (InstantiateNewTiger) {
			NOOFTIGERSLEFT--;
			
			if(NOOFTIGERSLEFT==4){
				// Lerp with t = 1 returns the target directly. With maxHealthWidth 100, the widths
				// step 80, 60, 40, 20, then 0.
				tempRect.width = Mathf.Lerp (tempRect.width, maxHealthWidth - (maxHealthWidth / 5), 1.0f); 
				healthGUI.pixelInset = tempRect;
				Instantiate(Tigers[0],instantionPos[0].position,Quaternion.identity);
			}else if(NOOFTIGERSLEFT==3){
				hurryUpSave.SetBool("Zoom",true);
				StartCoroutine(stopAnimation(hurryUpSave));
				// Each width comes from maxHealthWidth rather than the current width, so the steps
				// land on fixed fifths of the full bar.
				tempRect.width = Mathf.Lerp (tempRect.width, maxHealthWidth - (maxHealthWidth / 2.5f), 1.0f); 
				healthGUI.pixelInset = tempRect;
				Instantiate(Tigers[1],instantionPos[1].position,Quaternion.identity);
			}else if(NOOFTIGERSLEFT==2){
				tempRect.width = Mathf.Lerp (tempRect.width, maxHealthWidth - (maxHealthWidth / 1.6666667f), 1.0f); 
				healthGUI.pixelInset = tempRect;
				Instantiate(Tigers[2],instantionPos[2].position,Quaternion.identity);
			}else if(NOOFTIGERSLEFT==1){
				hurryUpSave.SetBool("Zoom",true);
				StartCoroutine(stopAnimation(hurryUpSave));
				tempRect.width = Mathf.Lerp (tempRect.width, maxHealthWidth - (maxHealthWidth / 1.25f), 1.0f); 
				healthGUI.pixelInset = tempRect;
				Instantiate(Tigers[3],instantionPos[3].position,Quaternion.identity);
			}else if(NOOFTIGERSLEFT<=0){
				tempRect.width = Mathf.Lerp (tempRect.width, maxHealthWidth - (maxHealthWidth), 1.0f); 
				healthGUI.pixelInset = tempRect;
				failedToSaveTigerText.SetBool("Zoom",true);
				StartCoroutine(stopAnimation(failedToSaveTigerText));
				StartCoroutine(LoadGameOver());
				
			}

			// Clearing the flag makes each raise count as exactly one lost tiger, even while the
			// started coroutines are still running.
			InstantiateNewTiger = false;
			
		}
	}

	IEnumerator LoadGameOver(){
		yield return new WaitForSeconds (2.3f);
		Application.LoadLevel ("gameOver");
	}


	IEnumerator stopAnimation(Animator obj){
		yield return new WaitForSeconds (2.25f);
		obj.SetBool ("Zoom", false);
	}
}
