/*
 * Spawns hurdles on a timer. Once the elapsed time reaches timeLimit, it asks one of four pool
 * sources, picked at random, for an object and switches that object on. The timer resets and the
 * limit is reloaded from tempTimeLimit only when the chosen pool returns an object. A null result
 * therefore leaves the timer past the limit, and the same check runs again next frame.
 */
using UnityEngine;

public class CreatingObstacles : MonoBehaviour {

	public float timeCounter;
	public float timeLimit;
	public float tempTimeLimit;

	GameObject obj;
	int tempNo;


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			timeCounter += Time.deltaTime;
				
				if (timeCounter >= timeLimit) {
						// The integer form of Random.Range excludes the upper bound, so this gives
						// 1 to 4, one value per case.
						tempNo = Random.Range (1, 5);
					switch (tempNo) {
						case 1:
								if (HurdlesObjectPooler.Instance.GetPooledObject () != null) {
										obj = HurdlesObjectPooler.Instance.GetPooledObject ();
										obj.SetActive (true);
										timeCounter = 0.0f;
										timeLimit = tempTimeLimit;
								}
								break;
						case 2:
								if (Hurdle2Pooler.Instance.GetPooledObject () != null) {
										obj = Hurdle2Pooler.Instance.GetPooledObject ();
										obj.SetActive (true);
										timeCounter = 0.0f;
										timeLimit = tempTimeLimit;
								}
								break;
						case 3:
								if (Hurdle2Pooler.Instance.GetPooledObject2 () != null) {
										obj = Hurdle2Pooler.Instance.GetPooledObject2 ();
										obj.SetActive (true);
										timeCounter = 0.0f;
										timeLimit = tempTimeLimit;
								}
								break;

						case 4:
								if (Hurdle2Pooler.Instance.GetPooledObject3 () != null) {
										obj = Hurdle2Pooler.Instance.GetPooledObject3 ();
										obj.SetActive (true);
										timeCounter = 0.0f;
										timeLimit = tempTimeLimit;
								}
								break;
					}
				}

	}
}
