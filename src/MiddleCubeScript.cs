/*
 * When a Player-tagged collider enters, hides the cube object and turns on its particle object.
 */
using UnityEngine;

public class MiddleCubeScript : MonoBehaviour {

	public GameObject MiddleCubePS;
	public GameObject jibunMiddleCubeGO;
	
	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Player")) {
			jibunMiddleCubeGO.SetActive (false);
			MiddleCubePS.SetActive (true);
		}
	}
}
