using UnityEngine;

public class ScoreCalculator : MonoBehaviour {

	public static int PlayerScore;

	public TextMesh scoreText;

	// Use this for initialization
	void Start () {
		// Static, and read by ShowingHighScore after the scene changes. It is reset here for each
		// game.
		PlayerScore = 0;
	}
	
	// Update is called once per frame
	void Update () {

		scoreText.text = "" + PlayerScore;
		
	}
}
