/*
 * Drives one ball's card in the ball shop. When enabled, it marks the card as equipped if the
 * saved PlayahEQNombor matches jibunBallEQNombor. Its buttons either equip the ball or spend coins
 * to unlock it. The result is saved under the ball's own unlock key, and the player and the
 * selection manager are refreshed.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class IndividualBallSelector : MonoBehaviour {

	public BallSelectionManager theBallSelectionManager;
	public PlayerController thePlayah;

	//set nombor pada playerprefs
	public int jibunBallEQNombor;

	//IF LOCKED
	public GameObject UnlockedPS;
	public GameObject UnlockedText;

	//IF ALREADY UNLOCKED
	public GameObject EquippedCornah;
	public Text EquippedText;

	//codes to unlock the ball
	public int jibunCoinValue;
	public string jibunStringNameForUnlocking;
	public GameObject jibunUnlockedPlayah;
	public GameObject jibunLockedPlayah;



	public GameObject jibunUnlockedButton;
	public GameObject jibunLockedButton;
	public GameObject NotEnoughCoinsYo;



	void OnEnable () {	

		if (PlayerPrefs.HasKey ("PlayahEQNombor")) {
			if (PlayerPrefs.GetInt ("PlayahEQNombor") == jibunBallEQNombor) {
				EquippedCornah.SetActive (true);
				EquippedText.text = "EQUIPPED";
			} else {
				EquippedCornah.SetActive (false);
				EquippedText.text = "EQUIP";
			}
		} else {
			EquippedCornah.SetActive (false);
			EquippedText.text = "EQUIP";
		}


		UnlockedPS.SetActive (false);
		UnlockedText.SetActive (false);                                                                                            


	}

	/// <summary>
	/// Saves this ball's number before asking the player and the manager to refresh, so both read
	/// the new choice.
	/// </summary>
	public void EquippButton(){
		EquippedCornah.SetActive (true);
		PlayerPrefs.SetInt ("PlayahEQNombor", jibunBallEQNombor);
		thePlayah.GenerateLuminousElemento ();
		theBallSelectionManager.CheckEquipment ();
	}

	public void UnlockButton(){
		// Equal counts pass: 200 coins against a cost of 200 leaves 0, which is saved before the
		// unlock flag is written.
		if (thePlayah.coinCount >= jibunCoinValue) {
			thePlayah.coinCount -= jibunCoinValue;
			thePlayah.UpdateCoinText ();
			ZPlayerPrefs.SetInt ("CoinCount", thePlayah.coinCount);


			jibunUnlockedButton.SetActive (true);
			jibunLockedButton.SetActive (false);


			jibunUnlockedPlayah.SetActive (true);
			jibunLockedPlayah.SetActive (false);

			UnlockedPS.SetActive (true);
			UnlockedText.SetActive (true);
			StartCoroutine (DisableUnlockedPSCO ());


			ZPlayerPrefs.SetInt (jibunStringNameForUnlocking, 1);
		} else {

			NotEnoughCoinsYo.SetActive (true);
			jibunUnlockedButton.SetActive (false);
			jibunLockedButton.SetActive (true);


			jibunUnlockedPlayah.SetActive (false);
			jibunLockedPlayah.SetActive (true);
			UnlockedPS.SetActive (false);
			UnlockedText.SetActive (false);

			// A failed purchase writes 0, which marks the ball as locked.
			ZPlayerPrefs.SetInt (jibunStringNameForUnlocking, 0);

		}
	}

	IEnumerator DisableUnlockedPSCO(){
		// Uses real time so the effect still clears while the pause menu has slowed the game
		// clock.
		yield return new WaitForSecondsRealtime (1f);
		UnlockedText.SetActive (false);
		UnlockedPS.SetActive (false);
	}
}
