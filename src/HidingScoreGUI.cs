using UnityEngine;

public class HidingScoreGUI : MonoBehaviour {

	public GameObject scoreGUI;
	public GameObject scoreText;
	public GameObject crosshair;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame, so the HUD follows the static pause flag from PausingGame without
		// holding a reference to it.
		if (PausingGame.GamePausedBool) {
						scoreGUI.SetActive (false);
						scoreText.SetActive (false);
						crosshair.SetActive (false);
				} else {
						scoreGUI.SetActive (true);
						scoreText.SetActive (true);
						crosshair.SetActive (true);
				}

	}
}
