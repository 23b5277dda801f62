/*
 * Fires and reloads from static flags that other code sets, handled once per frame and skipped
 * while the game is paused. A shot spawns a bullet at the crosshair in world space and uses one
 * round. A reload refills the magazine from the reserve.
 */
using UnityEngine;

public class FiringScripts : MonoBehaviour {

    public GameObject bulletPrefab;
    public Transform crossHair;
    public static bool FIRE;
    public static bool RELOAD;
    public static int NOOFBULLETS;
    public static int TOTALAMMOLEFT;
    public int maxBullets, maxAmmo;
    public Vector3 tempPos;
    public Camera cam;
    void  Start (){
		maxBullets = 5;
		// maxBullets is set to 5 here whatever the inspector holds, while the reserve comes from
		// maxAmmo.
		NOOFBULLETS = maxBullets;
		TOTALAMMOLEFT = maxAmmo;
		tempPos = Vector3.zero;
	}
	
	// Update is called once per frame
	void  Update (){
		tempPos = crossHair.position;
		if(NOOFBULLETS <= 0)
		{
			FIRE = false;
			NOOFBULLETS = 0;
		}
		if(TOTALAMMOLEFT <= 0)
		{
			RELOAD = false;
			TOTALAMMOLEFT = 0;
		}
		if(FIRE && !PausingGame.GamePausedBool)
		{
			// The crosshair position is treated as viewport coordinates (0 to 1) and mapped into
			// world space.
			tempPos = cam.ViewportToWorldPoint(tempPos);
			tempPos.z= 2.0f;
		    Instantiate(bulletPrefab, tempPos,Quaternion.identity);
		    SoundScript.Instance.PlayGunSound();
			NOOFBULLETS -= 1;
			FIRE = false;
		}
		if(RELOAD && !PausingGame.GamePausedBool)
		{
			if(NOOFBULLETS < maxBullets)
			{
				if(NOOFBULLETS == 0){
				   if(TOTALAMMOLEFT >= maxBullets)
				   {
						NOOFBULLETS = maxBullets;
						TOTALAMMOLEFT -= maxBullets;
				   }
				   else if(TOTALAMMOLEFT < maxBullets && TOTALAMMOLEFT > 0)
				   {
						NOOFBULLETS = TOTALAMMOLEFT;
						TOTALAMMOLEFT = 0;
				   }
				}
				else
				{
				   // Example: 2 loaded with 10 in reserve gives 3 missing, so the magazine becomes
				   // 5 and the reserve 7; with only 2 in reserve it becomes 4 and 0.
				   int missingBullets = maxBullets - NOOFBULLETS;
				   if(TOTALAMMOLEFT >= missingBullets)
				   {
						NOOFBULLETS += missingBullets;
						TOTALAMMOLEFT -= missingBullets;
				   }
				   else if(TOTALAMMOLEFT < missingBullets && TOTALAMMOLEFT > 0)
				   {
						NOOFBULLETS += TOTALAMMOLEFT;	
						TOTALAMMOLEFT = 0;
				   }
				}
			}
			// The sound plays and the flag clears even when the magazine was already full and
			// nothing changed.
			SoundScript.Instance.PlayReloadSound();
			RELOAD = false;
			
		}
	}
}
