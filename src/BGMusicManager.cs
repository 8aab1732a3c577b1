/*
 * Plays eight background clips in turn without end. Start caches each clip's length, then
 * SoundCheck plays the clip at ClipNombor and starts WaitForSound, which waits that length,
 * advances the index and calls SoundCheck again, so the two form a loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
public class BGMusicManager : MonoBehaviour {

	public AudioSource BGM;

	public AudioClip[] audioClipDesu;

	public int ClipNombor;

	//get duration of songs
	public float[] audioDurationDesu;
	public float currentAudioTime;

	WaitForSeconds clipDurationWFS;


	void Start () {
		audioDurationDesu[0] = audioClipDesu[0].length;
		audioDurationDesu[1] = audioClipDesu[1].length;
		audioDurationDesu[2] = audioClipDesu[2].length;
		audioDurationDesu[3] = audioClipDesu[3].length;
		audioDurationDesu[4] = audioClipDesu[4].length;
		audioDurationDesu[5] = audioClipDesu[5].length;
		audioDurationDesu[6] = audioClipDesu[6].length;
		audioDurationDesu[7] = audioClipDesu[7].length;

		SoundCheck ();
	}

	IEnumerator WaitForSound(){
		yield return clipDurationWFS;
		// Wraps after the last slot: 7 becomes 0, and any lower index goes up by one.
		if (ClipNombor < 7) {
			ClipNombor++;
		} else {

			ClipNombor = 0;
		}
		SoundCheck ();
	}

	public void SoundCheck(){		
		
		BGM.clip = audioClipDesu [ClipNombor];
		BGM.Play ();
		currentAudioTime = audioDurationDesu [ClipNombor];
		clipDurationWFS = new WaitForSeconds (currentAudioTime);
		StartCoroutine (WaitForSound ());

	}
}
