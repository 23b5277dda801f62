/*
 * Shows the finished game's score, read from the static ScoreCalculator.PlayerScore, beside the
 * saved high score. If the new score is higher, it first stores it under the HighScore key.
 */
using UnityEngine;

public class ShowingHighScore : MonoBehaviour {

	public TextMesh score;
	public TextMesh highScore;

	public int currentScore;
	public int previousHighScore;

	// Use this for initialization
	void Start () {

		previousHighScore = PlayerPrefs.GetInt ("HighScore", 0);
		
		currentScore = ScoreCalculator.PlayerScore;
		
		if (currentScore > previousHighScore) {
			PlayerPrefs.SetInt ("HighScore", currentScore);
			
			previousHighScore = PlayerPrefs.GetInt("HighScore",0);
		}

			score.text = "" + currentScore;
			highScore.text = "" + previousHighScore;

	}
}
