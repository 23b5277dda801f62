/*
 * Spawns the explosion prefab at a fixed position once timeLimit has elapsed, but only while the
 * static AlreadyExist flag is clear. Nothing here clears the flag after a spawn. The counter keeps
 * running meanwhile, so a spawn follows at once when the flag is cleared late.
 */
using UnityEngine;

public class InstantiatingNewExplosionObjects : MonoBehaviour {

	public GameObject explosionPrefab;
	public static bool AlreadyExist;

	public float timeCounter;
	public float timeLimit;

	private Vector3 resetPos;

	// Use this for initialization
	void Start () {
		AlreadyExist = false;
		resetPos = new Vector3(5.0f,-1.082292f,0.0f);

		timeCounter = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {

		timeCounter += Time.deltaTime;

		if (timeCounter >= timeLimit && !AlreadyExist) {
			Instantiate(explosionPrefab,resetPos,Quaternion.identity);
			AlreadyExist=true;
			timeCounter=0.0f;
		}
	
	}
}
