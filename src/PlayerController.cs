/*
 * Drives the player ball and the flow of a round. Update reads keyboard or touch steering, clamps
 * the ball to x between -4 and 4 and shifts the background opposite it. Once theLM.beginGameDesu
 * is set, FixedUpdate turns that steering and the level's forward speed into Rigidbody velocity.
 * Trigger contacts run as coroutines that score rings, award coins, raise the level and run timed
 * power-ups. A collision with a ring mesh ends the round, saves the high score and coins through
 * ZPlayerPrefs and may show an ad through Unity Monetization. Start restores the saved values, the
 * ad-removal state and the chosen player model.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Monetization;
using UnityEngine.SceneManagement;
using System;
using SleekRender;

public class PlayerController : MonoBehaviour
{
    bool testMode = false;
    string gameId = "YOUR_GAME_ID";
    public string placementId = "video";

    public GameObject[] NoAdsArray;
    /// <summary>
    /// Read in CheckingForAdsoo. A value of 0 means ads can still play at death; any other value
    /// hides the no-ads buttons and skips ads.
    /// </summary>
    int boughtRemoveAds;

    public SleekRenderPostProcess theSleekRender;

    public SleekRenderSettings[] theSleekRenderSettings; // 0 GameplaySetting , 1 PauseMenuSetting 

    /// <summary>
    /// Copied from Time.deltaTime at the top of every Update; the turn timers add it up.
    /// </summary>
    public float GlobalDeltaTime;
    float GlobalFixedDeltaTime;

    public GameObject pauseButton;

    public GameObject PauseMenuGO;
    public GameObject GameOverMenu;
    public GameObject wouldYouLiketoBuildaSnowman;

    public GameObject BallSelectionMenuGO;
    //--------------------------------
    //SCORE VARIABLES
    //------------------------------
    public GameObject deathSplosion;
    public GameObject scoreMotivationGO;
    public Text scoreMotivationText;
    public Animator scoreMotivationAnim;
    public Text scoreText;
    public int scoreInt;
    public int highScore;
    public Text levelText;
    //------------------------------
    public int coinCount;
    /// <summary>
    /// Coin count scaled for display by UpdateCoinText and shown followed by coinSuffix.
    /// </summary>
    public float preCoinSuffix;
    public string coinSuffix;
    /// <summary>
    /// After a coin pickup, this blocks any further coin for 0.2 s so one pass counts once.
    /// </summary>
    bool coinCountOnce;
    public Text coinCountText;
    public Animator coinIncrementAnim;
    //-------------------------------
    public GameObject NewHighScoreGO;
    /// <summary>
    /// --------------------------
    /// LevelUP Variables
    /// </summary>
    //-----------------------------
    bool triggeringOnceBool;
    /// <summary>
    /// Each flag guards one trigger branch in OnTriggerEnter while its coroutine waits, so repeated
    /// contacts of that kind are ignored until the flag is cleared.
    /// </summary>
    bool triggeringCenterOnceBool;
    bool triggeringOnceLevelUpBool;

    public LevelUpRing theLevelUpRingScript;
    public LevelManager theLM;
    public PlatformGenerator thePlatGen;

    public GameObject[] prefabPlayahSelection;
    public GameObject jibunEquippedPlayah;

    public Transform parentObjectXform;
    public GameObject jibunGO;
    public Rigidbody jibunRB;
    public Transform jibunXform;
    public GameObject jibunChild;
    public Animator jibunAnim;
    public Animator CamRotator;

    /// <summary>
    /// Set while a turn animation plays; the matching timer ends it after 2 s.
    /// </summary>
    bool rotLeft;
    bool rotRight;
    float rotLeftTimer;
    float rotRightTimer;

    public RuntimeAnimatorController turnLeft;
    public RuntimeAnimatorController turnRight;

    public Transform backgroundPSXformOuter;
    Vector3 backgroundPSVect2;
    public float backgroundParallaxSpeed2;

    public GameObject[] SidePipes;

    public GameObject BGPS1GO;
    public GameObject BGFirstPlayah;
    public Animator BGFirstPlayahAnim;


    bool DeactivatedBGFirstPlayah;
    public GameObject BGPSStars;


    public GameObject MainMenuCanvas;


    public GameObject BGSecondPlayah;
    public Transform BGSecondPlayahXform;

    Vector3 BGSecondPlayahVect;

    float BGSecondPlayahFloatx;
    float BGSecondPlayahFloaty;
    //-----------------------------
    public GameObject LevelUpPSBurstSpread;

    public GameObject shrinkModeJibunGO;
    public GameObject returnShrinkModeJibunGO;
    public GameObject angelModeJibunGO;
    public GameObject summonAngelModeGO;
    public GameObject finishAngelModeGO;

    public SphereCollider jibunSphereCollider;

    public float SpeedModifier;
    public Vector3 shrinkedScale;
    public Vector3 originalScale;

    /// <summary>
    /// Kept between frames; a touch is stored here only while it is in the Moved phase.
    /// </summary>
    Touch touch;
    public Vector3 touchPosition;
    public Vector3 direction;

    public Camera cammie;

    float h;
    public float forwardSpeed;
    public float horzSpeed;
    Vector3 tempoVel;

    /// <summary>
    /// True during the 0.7 s lift after a level-up. While it is set, FixedUpdate moves the ball
    /// toward flyingUpTargetPos at flyingUpSpeed units per second.
    /// </summary>
    bool flyingUp;
    float flyingUpSpeed = 25f;
    Vector3 additionalFlyingUpVect = new Vector3(0f, 4.8f, 0f);
    Vector3 smoothedDelta;
    Vector3 flyingUpTargetPos;

    public Vector3 forwardVect;
    Vector3 forwardMovement;

    bool leftRot;
    bool rightRot;

    Vector3 boundsVect;

    /// <summary>
    /// Lets the new-high-score banner appear only once; nothing in this class clears it.
    /// </summary>
    bool highScoreActivated;
    public float myYVal = -1.8f;

    /// <summary>
    /// Makes the death sequence in OnCollisionEnter run a single time.
    /// </summary>
    bool deathCollisionOnce;

    /// <summary>
    /// Each wait is created once and reused by every yield of that length.
    /// </summary>
    WaitForSeconds waitingTime = new WaitForSeconds(5f);
    WaitForSeconds TwowaitingCO = new WaitForSeconds(0.2f);
    WaitForSeconds ThreewaitingCO = new WaitForSeconds(0.3f);
    WaitForSeconds FourwaitingCO = new WaitForSeconds(0.4f);
    WaitForSeconds SevenwaitingCO = new WaitForSeconds(0.7f);
    WaitForSeconds EightwaitingCO = new WaitForSeconds(0.8f);
    WaitForSeconds NinewaitingCO = new WaitForSeconds(0.9f);
    WaitForSeconds ThirteenwaitingCO = new WaitForSeconds(1.3f);
    WaitForSeconds TwelevewaitingCO = new WaitForSeconds(1.2f);
    WaitForSeconds HundredFourtyFivewaitingCO = new WaitForSeconds(14.5f);
    WaitForSeconds HundredFiftywaitingCO = new WaitForSeconds(15f);

    WaitForSeconds adsWaitingCO = new WaitForSeconds(0.25f);

    /// <summary>
    /// Starts play from the main menu: physics takes over the Rigidbody, the background effects
    /// appear, the menu hides and the gameplay post-processing is chosen. Start also calls this
    /// when a restart was requested.
    /// </summary>
    public void BeginGameButton()
    {
        jibunRB.isKinematic = false;

        BGPSStars.SetActive(true);

        BGFirstPlayah.SetActive(true);

        MainMenuCanvas.SetActive(false);

        theSleekRender.settings = theSleekRenderSettings[0];

        StartCoroutine(DisablePlayahAnimCO());

    }

    /// <summary>
    /// Lets the first background player animate for 5 s, then freezes its Animator.
    /// </summary>
    IEnumerator DisablePlayahAnimCO()
    {
        yield return waitingTime;

        BGFirstPlayahAnim.enabled = false;
    }

    void Start()
    {
        Application.targetFrameRate = 60;

        // A stored 1 means the scene was reloaded to play again, so the menu is skipped. The flag
        // is reset to 0 so a later launch shows the menu.
        if (PlayerPrefs.GetInt("RestartingGame") == 1)
        {
            BeginGameButton();
            PlayerPrefs.SetInt("RestartingGame", 0);
        }

        cammie = Camera.main;

        Monetization.Initialize(gameId, testMode);

        //LOAD COIN COUNT
        if (ZPlayerPrefs.HasKey("CoinCount"))
        {
            coinCount = ZPlayerPrefs.GetInt("CoinCount");
        }
        else
        {
            coinCount = 0;
        }

        UpdateCoinText();

        // A missing high score is stored as 0, so the key exists from the first run.
        if (ZPlayerPrefs.HasKey("HighScore"))
        {
            highScore = ZPlayerPrefs.GetInt("HighScore");
        }
        else
        {
            highScore = 0;
            ZPlayerPrefs.SetInt("HighScore", highScore);
        }


        CheckingForAdsoo();

        GenerateLuminousElemento();
    }

    /// <summary>
    /// Shows both NoAdsArray objects unless a nonzero BoughtRemoveAds value is stored, so the array
    /// needs at least two entries.
    /// </summary>
    public void CheckingForAdsoo()
    {
        if (ZPlayerPrefs.HasKey("BoughtRemoveAds"))
        {
            boughtRemoveAds = ZPlayerPrefs.GetInt("BoughtRemoveAds");

            if (boughtRemoveAds == 0)
            {
                NoAdsArray[0].SetActive(true);
                NoAdsArray[1].SetActive(true);
            }
            else
            {
                NoAdsArray[0].SetActive(false);
                NoAdsArray[1].SetActive(false);
            }


        }
        else
        {
            boughtRemoveAds = 0;
            NoAdsArray[0].SetActive(true);
            NoAdsArray[1].SetActive(true);
        }
    }



    /// <summary>
    /// Each frame it reads input, picks a turn animation, handles pause, then clamps the ball and
    /// shifts the background.
    /// </summary>
    void Update()
    {
        GlobalDeltaTime = Time.deltaTime;

        // GetAxis stays within -1..1, so keyboard steering never reaches the ±30 turn thresholds
        // below. Touch deltas, measured in pixels, can.
        h = Input.GetAxis("Horizontal");

        if (Input.touchCount > 0)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                touch = Input.touches[0];

                h = touch.deltaPosition.x;

                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    direction.x = 0f;
                    h = 0;
                }
            }
        }

        // Any nonzero h becomes the steering value and zero resets it, so direction.x is rewritten
        // every frame.
        if (h > 0 || h < 0)
        {
            direction.x = h;
        }
        else
        {
            direction.x = 0f;
            h = 0;
        }

        if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
        {
            direction.x = 0f;
            h = 0;

        }

        // A swipe of at least 30 pixels in one frame starts a turn animation; a turn already
        // running is not restarted.
        if (direction.x <= -30f)
        {
            if (!rotLeft)
            {
                jibunAnim.enabled = true;
                jibunAnim.runtimeAnimatorController = turnLeft;
                rotLeft = true;
            }

        }
        else if (direction.x >= 30f)
        {
            if (!rotRight)
            {
                jibunAnim.enabled = true;
                jibunAnim.runtimeAnimatorController = turnRight;
                rotRight = true;
            }

        }

        // Left wins when both flags are set. Either turn lasts 2 s, about 120 frames at 60 fps,
        // and then the Animator is switched off.
        if (rotLeft)
        {
            rotRight = false;
            rotLeftTimer += GlobalDeltaTime;

            if (rotLeftTimer >= 2f)
            {
                jibunAnim.enabled = false;
                rotLeftTimer = 0f; rotLeft = false;
            }
        }
        else if (rotRight)
        {
            rotLeft = false;
            rotRightTimer += GlobalDeltaTime;

            if (rotRightTimer >= 2f)
            {
                jibunAnim.enabled = false;
                rotRightTimer = 0f; rotRight = false;
            }

        }

        // Holding Escape slows time to 0.001 rather than stopping it, lowers the music and shows
        // the pause menu with its own post-processing.
        if (Input.GetKey(KeyCode.Escape))
        {
            Time.timeScale = 0.001f;

            theLM.BGM.volume = 0.35f;

            theSleekRender.settings = theSleekRenderSettings[1];

            PauseMenuGO.SetActive(true);
        }



        //BOUND
        boundsVect = jibunXform.localPosition;

        // Example: a local x of 5.2 becomes 4, and -4.3 becomes -4.
        if (boundsVect.x <= -4f)
        {
            boundsVect.x = -4f;
        }
        else if (boundsVect.x >= 4f)
        {
            boundsVect.x = 4f;
        }

        jibunXform.localPosition = boundsVect;


        // The background moves opposite the ball: at x = 4 with backgroundParallaxSpeed2 = 0.5 it
        // sits at x = -2.
        backgroundPSVect2 = backgroundPSXformOuter.localPosition;
        backgroundPSVect2.x = -boundsVect.x * backgroundParallaxSpeed2;
        backgroundPSXformOuter.localPosition = backgroundPSVect2;

    }


    /// <summary>
    /// Keeps the vertical velocity from physics and replaces the sideways and forward parts each
    /// physics step.
    /// </summary>
    void FixedUpdate()
    {
        GlobalFixedDeltaTime = Time.fixedDeltaTime;

        if (theLM.beginGameDesu)
        {
            tempoVel = jibunRB.velocity;

            // Example: with forwardVect (0,0,1), no rotation, forwardSpeed 45 and SpeedModifier
            // 1.3, z is 58.5.
            forwardMovement = jibunXform.rotation * forwardVect * forwardSpeed * SpeedModifier;

            tempoVel.x = direction.x * horzSpeed;

            // The target's x and z follow the ball, so only height changes. With a 0.02 s step the
            // ball climbs at most 0.5 units per step toward the 4.8-unit lift.
            if (flyingUp)
            {
                flyingUpTargetPos.x = jibunXform.localPosition.x;
                flyingUpTargetPos.z = jibunXform.localPosition.z;

                smoothedDelta = Vector3.MoveTowards(jibunXform.localPosition, flyingUpTargetPos, GlobalFixedDeltaTime * flyingUpSpeed);

                jibunRB.MovePosition(smoothedDelta);
            }

            tempoVel.z = forwardMovement.z;

            jibunRB.velocity = tempoVel;
        }

    }


    /// <summary>
    /// Unity runs this as a coroutine, so each branch can wait and later undo what it turned on.
    /// The level and scoring tags, the power-up tags, the ring centre and the coin are checked in
    /// separate if chains.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("FirstRing"))
        {
            if (!triggeringOnceBool)
            {
                scoreInt++;
                scoreText.text = scoreInt.ToString();

                scoreMotivationGO.SetActive(true);

                // The message follows the new score: 1 WOW, 2 NICE, 3 GREAT, 4 AMAZING, 5
                // EXCELLENT, and 6 or more Not bad.
                if (scoreInt == 0 || scoreInt == 1)
                {
                    scoreMotivationText.text = "WOW!";
                    scoreMotivationAnim.enabled = true;
                    scoreMotivationAnim.Play("scoreMotivationText", -1, 0f);

                }
                else if (scoreInt == 2)
                {
                    scoreMotivationText.text = "NICE!";
                    scoreMotivationAnim.enabled = true;
                    scoreMotivationAnim.Play("scoreMotivationText", -1, 0f);
                }
                else if (scoreInt == 3)
                {
                    scoreMotivationText.text = "GREAT!";
                    scoreMotivationAnim.enabled = true;
                    scoreMotivationAnim.Play("scoreMotivationText", -1, 0f);
                }
                else if (scoreInt == 4)
                {
                    scoreMotivationText.text = "AMAZING!";
                    scoreMotivationAnim.enabled = true;
                    scoreMotivationAnim.Play("scoreMotivationText", -1, 0f);
                }
                else if (scoreInt == 5)
                {
                    scoreMotivationText.text = "EXCELLENT!";
                    scoreMotivationAnim.enabled = true;
                    scoreMotivationAnim.Play("scoreMotivationText", -1, 0f);
                }
                else
                {
                    scoreMotivationText.text = "Not bad";
                    scoreMotivationAnim.enabled = true;
                    scoreMotivationAnim.Play("scoreMotivationText", -1, 0f);
                }

                // Compared with the high score loaded at Start; the stored value only changes at
                // death.
                if (scoreInt > highScore && !highScoreActivated)
                {
                    NewHighScoreGO.SetActive(true);
                    highScoreActivated = true;
                }

                // Further ring contacts are ignored for the 0.7 s the message shows.
                triggeringOnceBool = true;
                yield return SevenwaitingCO;

                scoreMotivationText.text = string.Empty;
                scoreMotivationAnim.enabled = false;
                triggeringOnceBool = false;
                yield return ThirteenwaitingCO;

            }
        }
        else if (other.CompareTag("TimeText"))
        {
            // The Level and Up! texts have no guard flag, so each contact restarts the message and
            // clears it 0.7 s later.
            scoreMotivationGO.SetActive(true);

            scoreMotivationText.text = "Level";
            scoreMotivationAnim.enabled = true;
            scoreMotivationAnim.Play("scoreMotivationText", -1, 0f);
            yield return SevenwaitingCO;


            scoreMotivationText.text = string.Empty;

        }
        else if (other.CompareTag("LevelUpText"))
        {
            scoreMotivationGO.SetActive(true);

            scoreMotivationText.text = "Up!";

            scoreMotivationAnim.enabled = true;
            scoreMotivationAnim.Play("scoreMotivationText", -1, 0f);
            yield return SevenwaitingCO;

            scoreMotivationText.text = string.Empty;

        }
        else if (other.CompareTag("LevelUp"))
        {
            if (!triggeringOnceLevelUpBool)
            {
                BGSecondPlayah.SetActive(false);

                LevelUpPSBurstSpread.SetActive(true);

                // Level 1 and level 6 each unlock scenery. From level 10 on, every multiple of 10
                // places the second background player again, and level 15 starts the camera
                // rotation.
                theLM.currentLevel++;

                if (theLM.currentLevel == 1)
                {
                    BGPS1GO.SetActive(true);
                }
                else if (theLM.currentLevel == 6)
                {
                    SidePipes[0].SetActive(true);
                    SidePipes[1].SetActive(true);
                }
                else if (theLM.currentLevel >= 10)
                {
                    if (theLM.currentLevel % 10 == 0)
                    {
                        // x lands in -3..-1.5 or 1.5..3 with even odds. y is negative with 55%
                        // odds, in -4..-2, and otherwise in 2..4.
                        if (UnityEngine.Random.value >= 0.5f)
                        {
                            BGSecondPlayahFloatx = UnityEngine.Random.Range(-3f, -1.5f);
                        }
                        else
                        {
                            BGSecondPlayahFloatx = UnityEngine.Random.Range(1.5f, 3f);
                        }

                        if (UnityEngine.Random.value >= 0.45f)
                        {
                            BGSecondPlayahFloaty = UnityEngine.Random.Range(-4f, -2f);
                        }
                        else
                        {
                            BGSecondPlayahFloaty = UnityEngine.Random.Range(2f, 4f);
                        }

                        BGSecondPlayahVect = new Vector3(BGSecondPlayahFloatx, BGSecondPlayahFloaty, 0f);

                        BGSecondPlayahXform.localPosition = BGSecondPlayahVect;
                        BGSecondPlayah.SetActive(true);

                    }

                    if (theLM.currentLevel == 15)
                    {
                        CamRotator.enabled = true;
                    }
                }

                // Grows by 0.02 per level until it reaches 1; for example 0.98 becomes about 1.0
                // and then stays.
                if (horzSpeed < 1f)
                {
                    horzSpeed += 0.02f;
                }

                levelText.text = theLM.currentLevel.ToString();

                // Levels 1–2 get 45 and levels 3–19 get level + 43, so level 5 gives 48 and level
                // 19 gives 62. Level 20 and above stay at 62, so the speed never jumps.
                if (theLM.currentLevel <= 2)
                {
                    forwardSpeed = 45f;
                }

                else if (theLM.currentLevel >= 3 && theLM.currentLevel <= 19)
                {
                    forwardSpeed = theLM.currentLevel + 43f;
                }

                else
                {
                    forwardSpeed = 62f;
                }



                flyingUp = true;


                // The target is set once, 4.8 units above where the ball is now.
                flyingUpTargetPos = jibunXform.localPosition + additionalFlyingUpVect;



                theLevelUpRingScript.onlyUpdateOnce = false;

                triggeringOnceLevelUpBool = true;


                // The ring display is refreshed and the level-up ring moved back to its stored
                // spot before new starter rings are made.
                theLevelUpRingScript.UpdateNombor();


                thePlatGen.LevelUpRingXform.localPosition = thePlatGen.LevelUpRingPlaceHolder;

                thePlatGen.SummonStarterRings();
                // The lift lasts 0.7 s. The burst effect and the guard stay on 1.3 s longer, so
                // another LevelUp within 2 s is ignored.
                yield return SevenwaitingCO;

                flyingUp = false;



                theLevelUpRingScript.onlyUpdateOnce = false;


                yield return ThirteenwaitingCO;
                LevelUpPSBurstSpread.SetActive(false);
                triggeringOnceLevelUpBool = false;

            }
        }

        // The ball stays small for 1.2 + 14.5 + 0.3 = 16 s from pickup before its original scale
        // returns; the return effect stays 0.9 s longer.
        if (other.CompareTag("ShrinkBallPU"))
        {
            shrinkModeJibunGO.SetActive(true);

            jibunXform.localScale = shrinkedScale;


            yield return TwelevewaitingCO;


            shrinkModeJibunGO.SetActive(false);

            yield return HundredFourtyFivewaitingCO;

            returnShrinkModeJibunGO.SetActive(true);

            //WARMING UP BRO
            yield return ThreewaitingCO;

            jibunXform.localScale = originalScale;

            yield return NinewaitingCO;
            returnShrinkModeJibunGO.SetActive(false);


        }

        else if (other.CompareTag("AngelPU"))
        {
            summonAngelModeGO.SetActive(true);

            yield return FourwaitingCO;



            angelModeJibunGO.SetActive(true);

            // A trigger collider gets no OnCollisionEnter, so ring-mesh deaths cannot happen until
            // this is undone 15.6 s later (0.8 + 14.5 + 0.3).
            jibunSphereCollider.isTrigger = true;


            yield return EightwaitingCO;

            summonAngelModeGO.SetActive(false);


            yield return HundredFourtyFivewaitingCO;
            finishAngelModeGO.SetActive(true);

            //WARMING UP BRO
            yield return ThreewaitingCO;

            angelModeJibunGO.SetActive(false);

            jibunSphereCollider.isTrigger = false;

            yield return NinewaitingCO;
            finishAngelModeGO.SetActive(false);


        }

        else if (other.CompareTag("SpeedUpPU"))
        {
            // Each pickup runs its own 15 s timer, so an earlier pickup's reset to 1 can end a
            // later pickup's effect early.
            SpeedModifier = 1.3f;


            yield return HundredFiftywaitingCO;

            SpeedModifier = 1f;

        }
        else if (other.CompareTag("SpeedDownPU"))
        {
            SpeedModifier = 0.6f;

            yield return HundredFiftywaitingCO;

            SpeedModifier = 1f;

        }



        if (other.CompareTag("FirstRingCenter"))
        {
            if (!triggeringCenterOnceBool)
            {
                scoreMotivationGO.SetActive(true);

                // PERFECT! shows only from a score of 6. Below that the object is still shown,
                // then hidden after 0.7 s.
                if (scoreInt >= 6)
                {
                    scoreMotivationText.text = "PERFECT!";
                    scoreMotivationAnim.enabled = true;
                    scoreMotivationAnim.Play("scoreMotivationText", -1, 0f);

                }

                triggeringCenterOnceBool = true;
                yield return SevenwaitingCO;

                scoreMotivationAnim.enabled = false;

                scoreMotivationGO.SetActive(false);
                triggeringCenterOnceBool = false;

            }

        }

        if (other.CompareTag("MiddleCubeCoin")) //also getting the coin here
        {
            // Coins are counted in memory here and saved only at death.
            if (!coinCountOnce)
            {
                coinCount++;

                coinIncrementAnim.enabled = true;

                coinIncrementAnim.Play("coinIncrement", -1, 0f);

                UpdateCoinText();

                coinCountOnce = true;
            }
            yield return TwowaitingCO;

            coinCountOnce = false;
        }
    }



    /// <summary>
    /// Only ring-mesh contacts end the round, and deathCollisionOnce limits that to one time.
    /// </summary>
    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("RingMesh"))
        {
            if (!deathCollisionOnce)
            {
                theLM.BGM.volume = 0.35f;

                pauseButton.SetActive(false);

                jibunChild.SetActive(false);
                jibunRB.isKinematic = true;
                deathSplosion.SetActive(true);

                // A new best is saved and reported before any ad starts.
                if (scoreInt > highScore)
                {
                    highScore = scoreInt;
                    ZPlayerPrefs.SetInt("HighScore", highScore);

                    theLM.theGPScript.ReportingScore();
                }


                // 45% of deaths try an ad when ads are not removed. Random.value is drawn twice in
                // the inner test, so the prompt needs the first draw to be at least 0.3 and the
                // second at most 0.4, about 28% of those ads.
                if (UnityEngine.Random.value <= 0.45f)
                {
                    if (boughtRemoveAds == 0)
                    {
                        ShowAd();

                        if (UnityEngine.Random.value >= 0.3f && UnityEngine.Random.value <= 0.4f)
                        {
                            wouldYouLiketoBuildaSnowman.SetActive(true);

                        }
                    }

                }




                GameOverMenu.SetActive(true);

                theSleekRender.settings = theSleekRenderSettings[1];

                // This is the only place this class saves the coin count.
                ZPlayerPrefs.SetInt("CoinCount", coinCount);

                deathCollisionOnce = true;
            }

        }
    }

    public void ShowAd()
    {
        StartCoroutine(ShowAdWhenReady());
    }

    /// <summary>
    /// Polls every 0.25 s until the placement is ready, then shows it only if the content is a
    /// video ad; otherwise nothing is shown.
    /// </summary>
    IEnumerator ShowAdWhenReady()
    {
        while (!Monetization.IsReady(placementId))
        {
            yield return adsWaitingCO;
        }

        ShowAdPlacementContent ad = Monetization.GetPlacementContent(placementId) as ShowAdPlacementContent;

        if (ad != null)
        {
            ad.Show();
        }

    }

    public void UpdateCoinText()
    {
        // Examples: 999 shows 999, 1234 shows 1.234K, and 2500000 shows 2.5M.
        if (coinCount < 1000)
        {
            preCoinSuffix = coinCount;
            coinSuffix = string.Empty;
        }
        else if (coinCount < 1000000)
        {
            preCoinSuffix = coinCount / 1000.0f;
            coinSuffix = "K";
        }
        else if (coinCount < 1000000000)
        {
            preCoinSuffix = coinCount / 1000000.0f;
            coinSuffix = "M";

        }
        else
        {
            preCoinSuffix = coinCount / 1000000000.0f;
            coinSuffix = "B";

        }

        coinCountText.text = preCoinSuffix.ToString() + coinSuffix;
    }

    /// <summary>
    /// Replaces the shown player model with the prefab whose index is stored under PlayahEQNombor
    /// (read with PlayerPrefs, unlike the score and coins), or the first prefab if none is stored.
    /// The prefab's own world position and rotation become the copy's local pose under
    /// parentObjectXform.
    /// </summary>
    public void GenerateLuminousElemento()
    {
        if (jibunEquippedPlayah != null)
        {
            Destroy(jibunEquippedPlayah);
        }

        if (PlayerPrefs.HasKey("PlayahEQNombor"))
        {
            jibunEquippedPlayah = Instantiate(prefabPlayahSelection[PlayerPrefs.GetInt("PlayahEQNombor")]);
            jibunEquippedPlayah.transform.parent = parentObjectXform;

            jibunEquippedPlayah.transform.localPosition = prefabPlayahSelection[PlayerPrefs.GetInt("PlayahEQNombor")].transform.position;
            jibunEquippedPlayah.transform.localRotation = prefabPlayahSelection[PlayerPrefs.GetInt("PlayahEQNombor")].transform.rotation;
        }

        else
        {
            jibunEquippedPlayah = Instantiate(prefabPlayahSelection[0]);
            jibunEquippedPlayah.transform.parent = parentObjectXform;

            jibunEquippedPlayah.transform.localPosition = prefabPlayahSelection[0].transform.position;
            jibunEquippedPlayah.transform.localRotation = prefabPlayahSelection[0].transform.rotation;

        }


    }

}
