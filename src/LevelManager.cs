/*
 * Runs the scene's menus, the pause state and the links out of the game. Awake resets the clock
 * and volume and initializes ZPlayerPrefs with a key pair. If no GooglePlayScript is assigned, it
 * finds the persistent one by its GPSignIn tag, then wires three ranking buttons to its
 * ShowLeaderBoard. Pause and resume swap both the time scale and the post-process settings. The
 * social buttons open the native app when its package is installed, and a web page otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public class LevelManager : MonoBehaviour {
	public SleekRender.SleekRenderPostProcess theSleekRender;
	public SleekRender.SleekRenderSettings[] theSleekRenderSettings;
	//was the game started?
	public bool beginGameDesu;

	//which nombor level desu ar ah
	public int currentLevel;

	public GameObject PauseMenuGO;
	public GameObject GameOverMenu;
	public GameObject wouldYouLiketoBuildaSnowman;
	//daily bonus
	public GameObject DailyCanvasGO;
	public Text DailyRewardCoin;
	int modifierReward;
	DateTime currentTime;
	DateTime previousTime;
	long temp;
	TimeSpan ts;


	
	public GameObject BallSelectionMenuGO;
	public GameObject InfoMenu;
	//BGM
	public AudioSource BGM;
	public PlayerController thePlayah;
    public GooglePlayScript theGPScript;
    public UnityEngine.UI.Button pauseMenuRankingButton;
    public UnityEngine.UI.Button restartMenuRankingButton;
    public UnityEngine.UI.Button mainMenuRankingButton;

    string subject = "ball Hoop";
	string body = "Yo! I can't stop playing this game! Check it out now!" + Environment.NewLine + "https://play.google.com/store/apps/details?id=com.examplestudio.ballhoop";
	 
	/// <summary>
	/// Builds an Android send intent carrying plain text, a subject and a body, and starts it from
	/// the current Unity activity.
	/// </summary>
	public void ShareText()
	{
	    AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
	    AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
	    intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
	    intentObject.Call<AndroidJavaObject>("setType", "text/plain");
	    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
	    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
	    AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	    AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
	    currentActivity.Call("startActivity", intentObject);
	}

	void Awake () {
		
		// Time.timeScale outlasts a scene load, so a restart from the pause menu would otherwise
		// begin at the paused speed.
		Time.timeScale = 1f;
		BGM.volume = 1f;
		// Done in Awake so the key pair is set before later calls here, such as the coin save in
		// RestartGame.
		ZPlayerPrefs.Initialize ("PREFS_PASSWORD_PLACEHOLDER", "PREFS_SALT_PLACEHOLDER");

        if (theGPScript == null) {

            theGPScript = GameObject.FindGameObjectWithTag("GPSignIn").GetComponent<GooglePlayScript> ();

        }
        pauseMenuRankingButton.onClick.AddListener (()=>{
			theGPScript.ShowLeaderBoard ();
		});

		restartMenuRankingButton.onClick.AddListener (()=>{
			theGPScript.ShowLeaderBoard ();
		});

		mainMenuRankingButton.onClick.AddListener (()=>{
			theGPScript.ShowLeaderBoard ();
		});
	}

	public void OpenInfoMenu(){
		InfoMenu.SetActive (true);
	}

	public void CloseInfoMenu(){
		InfoMenu.SetActive (false);
	}

	public void OpenPauseMenu(){
		
		// At 0.001 the game clock runs a thousand times slower without stopping. Slot 1 of
		// theSleekRenderSettings holds the paused look, and slot 0, which ResumeGame restores,
		// holds the normal one.
		Time.timeScale = 0.001f;
		BGM.volume = 0.35f;
		theSleekRender.settings = theSleekRenderSettings [1];
		PauseMenuGO.SetActive (true);

	}

	public void ResumeGame(){
		Time.timeScale = 1f;
		BGM.volume = 1f;
		theSleekRender.settings = theSleekRenderSettings [0];
		PauseMenuGO.SetActive (false);
	}

	public void CloseSnowMan(){
		wouldYouLiketoBuildaSnowman.SetActive (false);
	}


	public void RestartGame(){
		// Saves the coins and a RestartingGame flag of 1 before reloading the active scene by
		// name, because the reload discards this scene's objects.
		PlayerPrefs.SetInt ("RestartingGame", 1);
		ZPlayerPrefs.SetInt ("CoinCount", thePlayah.coinCount);	
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);


	}

	public void OpenBallSelectionMenu(){
		BallSelectionMenuGO.SetActive (true);
	}

	#region APP Opening Features
	/// <summary>
	/// Asks the Android package manager for the installed packages and compares each packageName to
	/// the given one exactly, returning false when none matches.
	/// </summary>
	private bool checkPackageAppIsPresent(string package)
	{
	    AndroidJavaClass class_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	    AndroidJavaObject obj_Activity = class_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
	 
	    AndroidJavaObject pm = obj_Activity.Call<AndroidJavaObject>("getPackageManager");
	    AndroidJavaObject appList = pm.Call<AndroidJavaObject>("getInstalledPackages", new object[] { 0 });
	 
	    int num = appList.Call<int>("size");
	    for (int i = 0; i < num; i++) {
	        AndroidJavaObject obj = appList.Call<AndroidJavaObject>("get", new object[] { i });
	        string packageNew = obj.Get<string>("packageName");
	        if (packageNew.CompareTo(package) == 0) {
	            return true;
	        }
	    }
	    return false;
	}

	public void FBConnect(){
		// Opens the page in the native app if it is installed, and otherwise in the browser.
		if (checkPackageAppIsPresent ("com.facebook.katana")) {
			Application.OpenURL ("fb://page/FACEBOOK_PAGE_ID_PLACEHOLDER");
		} else {
			Application.OpenURL ("https://www.facebook.com/examplestudio/");
		}

	}

	public void InstaConnet(){
		if (checkPackageAppIsPresent ("com.instagram.android")) {
			Application.OpenURL ("instagram://user?username=examplestudio");
		} else {
			Application.OpenURL ("https://www.instagram.com/examplestudio/");
		}
	}

	public void RateUs(){
		Application.OpenURL ("market://details?id=com.examplestudio.ballhoop");
	}

	#endregion
}
