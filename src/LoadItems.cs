/*
 * Collects, from each grandchild of this object, its second child into listItms and its first into
 * LockedItems, so one index names the same level in both lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoadItems : MonoBehaviour {
	public List<GameObject> listItms;
	public List<GameObject> LockedItems;

	void Start () {
		for(int i=0;i<gameObject.transform.childCount;i++){
			for(int j=0;j<gameObject.transform.GetChild(i).childCount;j++){
				listItms.Add(gameObject.transform.GetChild(i).transform.GetChild(j).transform.GetChild(1).gameObject);
				LockedItems.Add(gameObject.transform.GetChild(i).transform.GetChild(j).transform.GetChild(0).gameObject);
			}
		}
	}
	
	void Update () {
	
	}
}
