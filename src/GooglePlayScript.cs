/*
 * Sets up the Google Play Games platform, signs the player in and reports the stored high score to
 * a leaderboard. The first instance survives scene loads, and later copies destroy themselves.
 * Each sign-in result goes through OnConnectionResponse, which writes the FirstTimeLogin flag.
 * ShowLeaderBoard later reads that flag to decide between opening the board and asking the player
 * to sign in.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

using GooglePlayGames.BasicApi;

public class GooglePlayScript : MonoBehaviour {

	public static GameObject jibunGO;
	public int finalScore;
	
	void Awake () {
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
			.Build();
		PlayGamesPlatform.InitializeInstance(config);    
		PlayGamesPlatform.Activate();


		OnConnectionResponse (PlayGamesPlatform.Instance.localUser.authenticated);


		if (jibunGO == null) {
			DontDestroyOnLoad (gameObject);
			jibunGO = gameObject;
		} else if (jibunGO != gameObject) {
			Destroy (gameObject);
		}

	}

	void Start () {

		// If this sign-in attempt fails, OnConnectClick tries again through Social.localUser.
		if (!PlayGamesPlatform.Instance.localUser.authenticated) {
			PlayGamesPlatform.Instance.Authenticate ((bool success) => {

				if(success){ 
					OnConnectionResponse(PlayGamesPlatform.Instance.localUser.authenticated);
					((PlayGamesPlatform)Social.Active).SetGravityForPopups(Gravity.BOTTOM); 

				}else{ 

					OnConnectClick();

				}
 
			}, true);
		}

	}

	public void OnConnectClick ()
	{
		Social.localUser.Authenticate (delegate (bool success){ 
			OnConnectionResponse (success);

		});
	}

	void OnConnectionResponse (bool authenticated)
	{
		// A successful sign-in stores 1 and sends the high score at once, while a failure stores
		// 0.
		if (authenticated) {
			PlayerPrefs.SetInt ("FirstTimeLogin", 1);
			ReportingScore();
			((PlayGamesPlatform)Social.Active).SetGravityForPopups (Gravity.BOTTOM);
		} else {
			PlayerPrefs.SetInt ("FirstTimeLogin", 0);
		}
	}


	public void ReportingScore(){

		// A missing HighScore key reports a score of 0.
		if (ZPlayerPrefs.HasKey ("HighScore")) {
			finalScore = ZPlayerPrefs.GetInt ("HighScore");
		} else {
			finalScore = 0;
		}


		ReportScore (finalScore);

	}
	
	public void OnLeaderboardClick(){	
		if (Social.localUser.authenticated) {
			PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER");	
			
		} else {

			OnConnectClick ();
		}
		
	}


	public void ReportScore (int score)
	{	
		Social.ReportScore (score, "LEADERBOARD_ID_PLACEHOLDER", (bool success) => {
			Debug.Log("Reported score to leaderboard" + success);
		});
	}

	public void ShowLeaderBoard(){
		// Reads the saved flag rather than the live sign-in state.
		if (PlayerPrefs.GetInt ("FirstTimeLogin") == 1) {
			OnLeaderboardClick ();

		} else {
			OnConnectClick ();
		}
	}
}
