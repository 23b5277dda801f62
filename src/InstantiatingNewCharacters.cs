/*
 * Spawns enemies in waves. When the static NoOfEnemies count falls to zero or below, it starts one
 * delayed spawn per slot in the current wave. Each spawn waits half a second, then places one of
 * four characters at this object's position, never the same one twice in a row. After timeLimit,
 * and only if a wave has started since the last growth, the wave size grows by one, up to
 * maxEnemies.
 */
using UnityEngine;
using System.Collections;

public class InstantiatingNewCharacters : MonoBehaviour {

	public float timeCounter;
	public float timeLimit;

	public GameObject character1;
	public GameObject character2;
	public GameObject character3;
	public GameObject character4;

	public static int NoOfEnemies;
	public int maxEnemies;
	private int maxEnemiesInAWave;

	bool increaseLevel;

	int lastCharacterNo;


	// Use this for initialization
	void Start () {
		maxEnemiesInAWave = 1;
		increaseLevel = false;
		NoOfEnemies = 0;
	}
	
	// Update is called once per frame
	void Update () {

		timeCounter += Time.deltaTime;

		if (timeCounter >= timeLimit && increaseLevel) {
			if(maxEnemiesInAWave<maxEnemies){
				maxEnemiesInAWave++;
				increaseLevel=false;
			}
			timeCounter = 0.0f;
		}


		if (NoOfEnemies <= 0) {
				for (int i=0; i<maxEnemiesInAWave; i++) {
						StartCoroutine(createEnemy());
						// The count goes up before the enemy exists, so the next frame does not
						// start another wave during the half-second delay.
						NoOfEnemies++;
						increaseLevel = true;
				}
		}
	
	}

	IEnumerator createEnemy(){
		
		yield return new WaitForSeconds (0.5f);
		int characterNo =  Random.Range (1, 5);
		
		// Rerolls until the number differs from the previous spawn. With four values, each reroll
		// has a three-in-four chance of ending the loop.
		while (lastCharacterNo == characterNo) {
			characterNo = Random.Range(1, 5);
		}
		lastCharacterNo = characterNo;

		switch (characterNo) {
			case 1: Instantiate (character1, transform.position, Quaternion.identity);
			break;
			
			case 2: Instantiate(character2, transform.position, Quaternion.identity);
			break;
			
			case 3: Instantiate(character3, transform.position, Quaternion.identity);
			break;
			
			case 4: Instantiate(character4, transform.position, Quaternion.identity);
			break;
		}

	}
}
