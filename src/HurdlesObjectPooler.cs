/*
 * A single-prefab hurdle pool. Awake sets the static Instance, and Start creates pooledAmount
 * inactive copies under parent. GetPooledObject returns the first inactive copy, grows the list
 * when willGrow is set, and returns null otherwise.
 */
using UnityEngine;
using System.Collections.Generic;

public class HurdlesObjectPooler : MonoBehaviour {

	public static HurdlesObjectPooler Instance;

	public GameObject pooledObject;
	
	public int pooledAmount;
	
	public Transform parent;
	
	public List<GameObject> pooledObjects;
	
	public bool willGrow = true;
	void Awake(){
		Instance = this;
	}
	
	// Use this for initialization
	void Start () {
		pooledObjects = new List<GameObject>();
		for (int i=0; i<pooledAmount; i++) {
			GameObject obj = (GameObject)Instantiate (pooledObject);
			obj.transform.parent = parent;
			obj.SetActive(false);
			pooledObjects.Add(obj);		
		}		
	}
	
	public GameObject GetPooledObject (){
		
		// This is a linear scan, so with n pooled objects one lookup may check all n.
		for (int i=0; i<pooledObjects.Count; i++) {
			if(!pooledObjects[i].activeInHierarchy){
				return pooledObjects[i];
			}
		}
		
		if (willGrow) {
			GameObject obj = (GameObject)Instantiate(pooledObject);
			obj.transform.parent = parent;
			pooledObjects.Add(obj);
			return obj;
		}
		return null;
	}
	
}
