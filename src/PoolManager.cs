// The pool of reused objects, on the object named PoolManager: Despawn keeps an object, Spawn hands it back.
using UnityEngine;
using System.Collections.Generic;

public class PoolManager : MonoBehaviour {

	// inactive objects waiting for a Spawn
	private List<GameObject> Despawned = new List<GameObject>();
	// the prefab of each object made here
	private Dictionary<GameObject, GameObject> Prefabs = new Dictionary<GameObject, GameObject>();

	public GameObject Spawn (GameObject prefab) {
		for (int i = 0; i < Despawned.Count; i++){
			GameObject obj = Despawned[i];
			if(Prefabs[obj] == prefab){
				Despawned.RemoveAt(i);
				obj.SetActive(true);
				return obj;
			}
		}

		// nothing to reuse, make a new one
		GameObject newObj = (GameObject) Instantiate(prefab);
		Prefabs[newObj] = prefab;
		return newObj;
	}

	public void Despawn (GameObject obj) {
		obj.SetActive(false);
		Despawned.Add(obj);
	}
}
