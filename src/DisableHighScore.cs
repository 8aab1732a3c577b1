/*
 * Hides parentGO one second of scaled game time after this object is enabled, or at once through
 * disableParent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DisableHighScore : MonoBehaviour {

	public GameObject parentGO;

	void OnEnable(){
		StartCoroutine (DisableCO ());
	}

	IEnumerator DisableCO(){
		yield return new WaitForSeconds (1f);
		parentGO.SetActive (false);
	}

	public void disableParent(){
		parentGO.SetActive (false);
	}
}
