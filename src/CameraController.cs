/*
 * Every frame, keeps the camera and a follower at a fixed offset behind and above the player, and
 * alternates two dirty-lens overlays when ring meshes are touched.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
public class CameraController : MonoBehaviour {

	public Transform jibunXform;
	public Transform playahXform;
	public Transform camFollower;
	Vector3 tempoVectPlaceHolder;

	public GameObject DirtyLens1;
	public GameObject DirtyLens2;

	int changeLens;
	bool triggerOnce;
	WaitForSeconds dirtyLensTimer = new WaitForSeconds (0.35f);

	Vector3 camFollowerVect;
	
	void LateUpdate () {
		
		tempoVectPlaceHolder = jibunXform.localPosition;
		// Example: a player at y 3, z 50 puts the camera at y 3.62, z 34 and the follower at x 0,
		// y 3.42, z 34.
		tempoVectPlaceHolder.y = playahXform.localPosition.y + 0.62f;
		tempoVectPlaceHolder.z = playahXform.localPosition.z - 16;
		jibunXform.localPosition = tempoVectPlaceHolder;

		camFollowerVect.x = 0;
		camFollowerVect.y = tempoVectPlaceHolder.y - 0.2f;
		camFollowerVect.z = tempoVectPlaceHolder.z;
		camFollower.localPosition = camFollowerVect;
	}

	IEnumerator OnTriggerEnter(Collider other){
		
		if (other.CompareTag ("RingMesh")) {  // dirty lens activation
			// triggerOnce ignores further ring hits for 0.35 seconds, while changeLens alternates
			// between lens 1 and lens 2.
			if (!triggerOnce) {

				if (changeLens == 0) {
			DirtyLens1.SetActive (true);
			changeLens++;
		} else if (changeLens == 1) {
			DirtyLens2.SetActive (true);
			changeLens = 0;
		}
			
				triggerOnce = true;

				yield return dirtyLensTimer;
				triggerOnce = false;
			}

		}
	}
}
