using UnityEngine;

public class BulletsLeftDisplay : MonoBehaviour {

	public GUITexture bullet;
	public int targetAmount;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Each bullet icon has its own targetAmount and shows only while that many bullets remain.
		// For example, the icon with targetAmount 3 hides at 2.
		if(FiringScripts.NOOFBULLETS < targetAmount){
			bullet.enabled = false;
		}else{
			bullet.enabled = true;
		}
	}
}
