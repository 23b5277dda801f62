/*
 * Keeps three pools of reusable hurdle objects, one per prefab, and exposes itself through the
 * static Instance set in Awake. Start fills each list with pooledAmount inactive copies parented
 * under parent. Each getter returns the first inactive object in its list. When every object is
 * active and willGrow is set, the getter instantiates a new one, adds it to the list and returns
 * it. It returns null only when growth is off.
 */
using UnityEngine;
using System.Collections.Generic;

public class Hurdle2Pooler : MonoBehaviour {

	public static Hurdle2Pooler Instance;

	public GameObject pooledObject;
	public GameObject pooledObject1;
	public GameObject pooledObject2;
	
	public int pooledAmount;
	
	public Transform parent;
	
	public List<GameObject> pooledObjects;
	public List<GameObject> pooledListObject1;
	public List<GameObject> pooledListObject2;
	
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

		for (int i=0; i<pooledAmount; i++) {
			GameObject obj1 = (GameObject)Instantiate (pooledObject1);
			obj1.transform.parent = parent;
			obj1.SetActive(false);
			pooledListObject1.Add(obj1);		
		}
		
		
		for (int i=0; i<pooledAmount; i++) {
			GameObject obj2 = (GameObject)Instantiate (pooledObject2);
			obj2.transform.parent = parent;
			obj2.SetActive(false);
			pooledListObject2.Add(obj2);		
		}
		
	}
	
	public GameObject GetPooledObject (){
		
		// activeInHierarchy is also false when a parent is inactive, so such objects count as free
		// here.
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
	
	
	/// <summary>
	/// The naming is offset: this getter serves pooledListObject1, which is built from
	/// pooledObject1.
	/// </summary>
	public GameObject GetPooledObject2 (){
		
		for (int i=0; i<pooledListObject1.Count; i++) {
			if(!pooledListObject1[i].activeInHierarchy){
				return pooledListObject1[i];
			}
		}
		
		if (willGrow) {
			GameObject obj = (GameObject)Instantiate(pooledObject1);
			obj.transform.parent = parent;
			pooledListObject1.Add(obj);
			return obj;
		}
		return null;
	}
	
	/// <summary>
	/// Serves pooledListObject2, which is built from pooledObject2.
	/// </summary>
	public GameObject GetPooledObject3 (){
		
		for (int i=0; i<pooledListObject2.Count; i++) {
			if(!pooledListObject2[i].activeInHierarchy){
				return pooledListObject2[i];
			}
		}
		
		if (willGrow) {
			GameObject obj = (GameObject)Instantiate(pooledObject2);
			obj.transform.parent = parent;
			pooledListObject2.Add(obj);
			return obj;
		}
		return null;
		
		
	}

}
