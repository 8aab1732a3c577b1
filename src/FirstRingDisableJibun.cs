/*
 * When a Player-tagged collider enters the trigger, waits timer seconds, then deactivates
 * jibunParentGO.
 */
using UnityEngine;
using System.Collections;

public class FirstRingDisableJibun : MonoBehaviour {

	public GameObject jibunParentGO;
	public float timer;

	IEnumerator OnTriggerEnter(Collider other){
		if (other.CompareTag ("Player")) {
			yield return new WaitForSeconds (timer);
			jibunParentGO.SetActive (false);
		}
	}


}
