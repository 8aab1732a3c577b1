/*
 * Measures the time since previousTime whenever the object is enabled, and logs a welcome message
 * when more than 24 hours have passed.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

public class Daily : MonoBehaviour {

	public GameObject jibunCanvas;
	DateTime currentTime;
	public Text DailyCoinValue;


	DateTime previousTime;
	TimeSpan ts;
	
	

	#region Event Based
	void OnEnable(){
		currentTime = DateTime.Now;


		ts = currentTime - previousTime;
		


		if (ts.TotalHours > 24d) {
			Debug.Log ("Welcome back, here's a prize for you!");
		}

	}


			void Update(){
				currentTime = DateTime.Now;
				Debug.Log(currentTime + " and = " + ts);
			}

			public void CloseJibunCanvas(){
				
				// Records the close time that the next OnEnable compares against.
				previousTime = DateTime.Now;
				jibunCanvas.SetActive(false);
			}

	#endregion
}
