using UnityEngine;

public class BulletsLeftTextDisplay : MonoBehaviour {

	public TextMesh noOfBullets;
	public TextMesh totalAmmo;

	// Use this for initialization
	void Start () {
		noOfBullets.text = "" + FiringScripts.NOOFBULLETS;
		totalAmmo.text = "/" + FiringScripts.TOTALAMMOLEFT;

	}
	
	// Update is called once per frame
	void Update () {

		// Refreshed every frame, because firing and reloading change the statics elsewhere.
		noOfBullets.text = "" + FiringScripts.NOOFBULLETS;
		totalAmmo.text = "/" + FiringScripts.TOTALAMMOLEFT;

	}
}
