/*
 * Shows the next level number on the ring just once: with currentLevel 4 it shows 5, and later
 * calls change nothing.
 */
using UnityEngine;

public class LevelUpRing : MonoBehaviour {

	public LevelManager theLM;
	public GameObject jibunGO;
	public TextMesh textieMesh;

	public int upLevelInt;

	public bool onlyUpdateOnce;

	public void UpdateNombor(){

		if (!onlyUpdateOnce) {
			upLevelInt = theLM.currentLevel + 1;
			textieMesh.text = upLevelInt.ToString ();
			onlyUpdateOnce = true;
		}

	}
}
