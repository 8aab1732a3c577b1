/*
 * Each test drives the whole game through the host. It launches on a fresh engine and preferences
 * file, issues commands such as click, enter, hit, key, axis, touch and frames, and then asserts
 * on objects found by name, on saved preferences and on printed output. Time moves only when a
 * test runs frames, and Seconds turns seconds into a frame count rounded up. Delayed effects are
 * therefore checked just before and just after they fall due. Random seeds, environment variables
 * and saved values are set before the action that reads them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job in shared/JOBS.md, in its order.</summary>
public class JobTests : GameTest
{
    /// <summary>
    /// With no saved data, scores and coins start at zero and the equipped ball is a Ball0 clone
    /// under jibunChild. Launch alone must also show the no-ads buttons, ready the video placement
    /// and start playing Track1.
    /// </summary>
    [Fact]
    public void Launch_LoadsSavesAndStartsEverything()
    {
        Launch();
        Assert.Equal(0, Player.coinCount);
        Assert.Equal(0, Player.highScore);
        Assert.Equal("0", Player.coinCountText.text);
        Assert.Equal("Ball0(Clone)", Player.jibunEquippedPlayah.name);
        Assert.Same(Obj("jibunChild").transform, Player.jibunEquippedPlayah.transform.parent);
        Assert.True(Active("NoAdsButton1") && Active("NoAdsButton2"));
        Assert.True(UnityEngine.Monetization.Monetization.IsReady("video"));
        var music = Get<AudioSource>("BGM");
        Assert.True(music.isPlaying);
        Assert.Equal("Track1", music.clip.name);
    }

    [Fact]
    public void BeginRun_HidesMenuAndLaysRingsAfterTheWait()
    {
        Launch();
        Run("click Player BeginGameButton");
        Assert.False(Active("MainMenuCanvas"));
        Assert.True(Active("BGPSStars") && Active("BGFirstPlayah"));
        Assert.Equal("GameplaySetting", Player.theSleekRender.settings.name);
        Assert.False(Player.jibunRB.isKinematic);
        // The rings are laid after a delay: none exist 0.35 s after the click, and all 23 exist by
        // about 0.45 s. Because Seconds rounds up to whole frames, each check can land slightly
        // later than the time it names.
        Seconds(0.35f);
        Assert.Empty(ActiveRings);
        Seconds(0.1f);
        Assert.Equal(23, ActiveRings.Length);
    }

    [Fact]
    public void Course_LaysFirstRingsLevelUpRingAndNextLevel()
    {
        Launch();
        BeginRun();
        var rings = ActiveRings;
        Assert.All(rings, r => Assert.Equal("Ring1(Clone)", r.name));
        // The first ten rings lie 45 apart from z 190, so the tenth sits at 190 + 45 × 9 = 595.
        // The level-up ring follows one more step on, at 640.
        Assert.Equal(Enumerable.Range(0, 10).Select(i => 190f + 45f * i), rings.Take(10).Select(r => r.transform.position.z));
        Assert.Equal(640f, Obj("LevelUpRingGO").transform.position.z);
        Assert.Equal("1", Get<TextMesh>("LevelUpRingGO").text);
        // The other 13 of the 23 rings belong to the next level. They start at z 950, 4.8 higher
        // than the first ring. SideCube1 is compared as printed text, so both vectors only have to
        // format alike.
        Assert.Equal(13, rings.Length - 10);
        Assert.Equal(950f, rings[10].transform.position.z);
        Assert.Equal(4.8f, rings[10].transform.position.y - rings[0].transform.position.y, 3);
        Assert.Equal(new Vector3(0f, rings[10].transform.position.y + 0.392f, 1035f).ToString(), Obj("SideCube1").transform.position.ToString());
    }

    [Fact]
    public void RingPool_HandsOutIdleRingsThenGrows()
    {
        Launch();
        var pool = Get<FirstRingPooling>("theFirstRingPooler");
        // Every ring of the starting pool is taken and switched on, so none of them counts as
        // idle. The next request must then create a new Ring1 clone, and a ring switched off again
        // must be the one handed out next.
        var taken = Enumerable.Range(0, GameScene.StartingPoolSize).Select(_ =>
        {
            var ring = pool.GetPooledObject();
            Assert.False(ring.activeSelf);
            ring.SetActive(true);
            return ring;
        }).ToList();
        Assert.Equal(taken.Count, taken.Distinct().Count());
        var extra = pool.GetPooledObject();
        Assert.DoesNotContain(extra, taken);
        Assert.Equal("Ring1(Clone)", extra.name);
        taken[3].SetActive(false);
        Assert.Same(taken[3], pool.GetPooledObject());
    }

    [Fact]
    public void Steer_KeyboardAndTouchMoveSideways()
    {
        Launch();
        BeginRun();
        // Holding axis 1 for 30 frames must move the ball about a quarter unit right while forward
        // speed stays at 45. The background mirrors the ball at half its x.
        Run("axis 1", "frames 30", "axis 0");
        Assert.InRange(Player.jibunXform.position.x, 0.24f, 0.25f);
        Assert.Equal(45f, Player.jibunRB.velocity.z);
        Assert.Equal(-0.5f * Player.jibunXform.position.x, Obj("BackgroundPS").transform.localPosition.x, 4);
        // One frame after a touch at 40, direction x must be 40 and the turn-right animation must
        // be playing.
        Run("touch 40", "frames 1");
        Assert.True(Player.jibunAnim.enabled);
        Assert.Same(Player.turnRight, Player.jibunAnim.runtimeAnimatorController);
        Assert.Equal(40f, Player.direction.x);
    }

    [Fact]
    public void Camera_FollowsAndAlternatesDirtyLenses()
    {
        Launch();
        BeginRun();
        var player = Player.jibunXform.position;
        var camera = Obj("MainCamera").transform.position;
        // The camera must sit 0.62 above and 16 behind the ball, and CamFollower 0.2 below the
        // camera, all to three decimals.
        Assert.Equal(player.y + 0.62f, camera.y, 3);
        Assert.Equal(player.z - 16f, camera.z, 3);
        Assert.Equal(camera.y - 0.2f, Obj("CamFollower").transform.position.y, 3);
        // The lenses alternate on camera hits. The first hit shows DirtyLens1, an immediate second
        // hit does not show DirtyLens2, and a hit 0.4 s later does.
        Run("enter RingMesh MainCamera");
        Assert.True(Active("DirtyLens1"));
        Run("enter RingMesh MainCamera");
        Assert.False(Active("DirtyLens2"));
        Seconds(0.4f);
        Run("enter RingMesh MainCamera");
        Assert.True(Active("DirtyLens2"));
    }

    [Fact]
    public void ScoreRing_CountsPraisesAndShowsBadgeOnce()
    {
        Launch();
        BeginRun();
        // The first scored ring sets a new best, so the badge appears and is gone after 1.05 s.
        // The second ring raises the score to 2 without bringing the badge back.
        Run("enter Ring1(Clone)");
        Assert.Equal("1", Player.scoreText.text);
        Assert.Equal("WOW!", Player.scoreMotivationText.text);
        Assert.True(Active("NewHighScoreGO"));
        Seconds(1.05f);
        Assert.False(Active("NewHighScoreGO"));
        Run("enter Ring1(Clone)");
        Assert.Equal(2, Player.scoreInt);
        Assert.False(Active("NewHighScoreGO"));
        // The score is set directly to 6, and 0.8 s pass before the centre hit, which must then
        // praise PERFECT!.
        Player.scoreInt = 6;
        Seconds(0.8f);
        Run("enter FirstRingCenter");
        Assert.Equal("PERFECT!", Player.scoreMotivationText.text);
    }

    [Fact]
    public void LevelUp_RaisesLevelFliesUpAndLaysNextRings()
    {
        Launch();
        BeginRun();
        float y = Player.jibunXform.position.y;
        // The two text triggers show Level and then Up!. The ring raises the level to 1, sets
        // horzSpeed to 0.52, relabels the ring 2 and moves it to z 1535, and adds 16 rings. Within
        // 0.5 s the ball must climb the same 4.8 that separates the levels.
        Run("enter TimeText");
        Assert.Equal("Level", Player.scoreMotivationText.text);
        Run("enter LevelUpText");
        Assert.Equal("Up!", Player.scoreMotivationText.text);
        Run("enter LevelUpRingGO");
        Assert.Equal(1, LM.currentLevel);
        Assert.Equal("1", Player.levelText.text);
        Assert.True(Active("BGPS1GO") && Active("LevelUpPSBurstSpread"));
        Assert.Equal(0.52f, Player.horzSpeed, 3);
        Assert.Equal("2", Get<TextMesh>("LevelUpRingGO").text);
        Assert.Equal(1535f, Obj("LevelUpRingGO").transform.position.z);
        Assert.Equal(23 + 16, ActiveRings.Length);
        Seconds(0.5f);
        Assert.Equal(y + 4.8f, Player.jibunXform.position.y, 2);
    }

    [Fact]
    public void PowerUps_ChangeTheBallForAWhile()
    {
        Launch();
        BeginRun();
        // All three power-ups are taken at once: the ball is half size and moves at 1.3 speed. The
        // trigger collider is set only after a short wait, speed returns after about 15 s, and
        // size and collider return a second later.
        Run("enter ShrinkBallPU", "enter AngelPU", "enter SpeedUpPU");
        Assert.Equal(0.5f, Player.jibunXform.localScale.x);
        Assert.Equal(1.3f, Player.SpeedModifier);
        Seconds(0.45f);
        Assert.True(Player.jibunSphereCollider.isTrigger);
        Seconds(15f);
        Assert.Equal(1f, Player.SpeedModifier);
        Seconds(1f);
        Assert.Equal(1f, Player.jibunXform.localScale.x);
        Assert.False(Player.jibunSphereCollider.isTrigger);
        Run("enter SpeedDownPU");
        Assert.Equal(0.6f, Player.SpeedModifier);
    }

    [Fact]
    public void Coins_CollectOncePerMomentAndRingsHide()
    {
        Launch();
        BeginRun();
        // A coin that is turned back on and entered again at once is not counted. After 0.25 s it
        // is counted, which brings the total to 2.
        Run("enter MiddleCube");
        Assert.Equal(1, Player.coinCount);
        Assert.False(Active("MiddleCube"));
        Assert.True(Active("MiddleCubePS"));
        Obj("MiddleCube").SetActive(true);
        Run("enter MiddleCube");
        Assert.Equal(1, Player.coinCount);
        Seconds(0.25f);
        Obj("MiddleCube").SetActive(true);
        Run("enter MiddleCube");
        Assert.Equal(2, Player.coinCount);
        var ring = ActiveRings[0];
        Run("enter Ring1(Clone)");
        // The hit ring is checked 0.1 s before and 0.1 s after RingHideSeconds, bracketing the
        // moment it hides.
        Seconds(GameScene.RingHideSeconds - 0.1f);
        Assert.True(ring.activeSelf);
        Seconds(0.2f);
        Assert.False(ring.activeSelf);
    }

    [Fact]
    public void Die_EndsTheRunAndSavesScore()
    {
        Launch();
        BeginRun();
        Run("enter Ring1(Clone)", "enter MiddleCube");
        // The seed is chosen so that the next random value is at most 0.45. With that seed, the
        // death is expected to show the video ad.
        NextRandom(v => v <= 0.45);
        string said = Run("hit RingMesh");
        Assert.True(Active("GameOverMenu") && Active("deathSplosion"));
        Assert.False(Active("pauseButton") || Active("jibunChild"));
        Assert.True(Player.jibunRB.isKinematic);
        Assert.Equal("PauseMenuSetting", Player.theSleekRender.settings.name);
        // Both values are saved through ZPlayerPrefs, which encrypts the key and the value, so
        // they can only be read back through it.
        Assert.Equal(1, ZPlayerPrefs.GetInt("HighScore"));
        Assert.Equal(1, ZPlayerPrefs.GetInt("CoinCount"));
        Assert.Contains("[ads] shown: video", said);
        Assert.Contains("best 1", Run("click restartMenuRankingButton"));
    }

    [Fact]
    public void ShowAd_ShowsThePlacement()
    {
        Launch();
        Assert.Contains("[ads] shown: video", Run("click Player ShowAd"));
    }

    [Fact]
    public void PauseAndResume_SlowTimeAndMusic()
    {
        Launch();
        Run("click LevelManager OpenPauseMenu");
        // Pausing slows scaled time to 0.001 and lowers the music to 0.35; resuming restores both
        // to 1.
        Assert.Equal(0.001f, Time.timeScale);
        Assert.Equal(0.35f, LM.BGM.volume);
        Assert.True(Active("PauseMenuGO"));
        Assert.Equal("PauseMenuSetting", LM.theSleekRender.settings.name);
        Run("click LevelManager ResumeGame");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1f, LM.BGM.volume);
        Assert.False(Active("PauseMenuGO"));
        // The key press is followed by one frame so that the game's Update can read it.
        Run("key Escape", "frames 1");
        Assert.Equal(0.001f, Time.timeScale);
        Assert.True(Active("PauseMenuGO"));
    }

    [Fact]
    public void Restart_ReloadsAndBeginsAtOnceKeepingCoins()
    {
        Launch();
        var before = Player;
        var signIn = Obj("GPSignIn");
        before.coinCount = 500;
        // The reload waits for EndOfFrame, so one frame must run before the new Player exists.
        // Coins carry over at 500 and the restart flag is cleared. The sign-in object stays the
        // same single instance, because objects kept from removal survive the reload.
        Run("click LevelManager RestartGame", "frames 1");
        Assert.NotSame(before, Player);
        Assert.Equal(500, Player.coinCount);
        Assert.False(Active("MainMenuCanvas"));
        Assert.False(Player.jibunRB.isKinematic);
        Assert.Equal(0, PlayerPrefs.GetInt("RestartingGame"));
        Assert.Same(signIn, Engine.Objects.Single(o => o.CompareTag("GPSignIn")));
        Assert.Same(signIn, LM.theGPScript.gameObject);
    }

    [Fact]
    public void Menus_OpenAndClose()
    {
        Launch();
        Run("click LevelManager OpenInfoMenu");
        Assert.True(Active("InfoMenu"));
        Run("click LevelManager CloseInfoMenu", "click LevelManager OpenBallSelectionMenu");
        Assert.False(Active("InfoMenu"));
        Assert.True(Active("BallSelectionMenuGO"));
        Obj("NotEnoughCoinsYoGO").SetActive(true);
        Run("click BallSelectionMenuGO CloseNotEnoughCoinsYO");
        Assert.False(Active("NotEnoughCoinsYoGO"));
        Run("click BallSelectionMenuGO CloseJibunMenu");
        Assert.False(Active("BallSelectionMenuGO"));
        Obj("wouldYouLiketoBuildaSnowman").SetActive(true);
        Run("click LevelManager CloseSnowMan");
        Assert.False(Active("wouldYouLiketoBuildaSnowman"));
        Obj("NewHighScoreGO").SetActive(true);
        Run("click NewHighScoreGO disableParent");
        Assert.False(Active("NewHighScoreGO"));
    }

    [Fact]
    public void ShopState_ShowsSavedUnlocksAndEquippedBall()
    {
        Launch();
        // The unlocks are saved after launch, and the menu gets one frame so that its scripts'
        // Start runs and reads them. Only card 5 must show unlocked, and only card 0 equipped.
        ZPlayerPrefs.SetInt(GameScene.UnlockKey(5), 1);
        ZPlayerPrefs.SetInt(GameScene.UnlockKey(6), 0);
        Run("click LevelManager OpenBallSelectionMenu", "frames 1");
        for (int n = 1; n <= 60; n++)
        {
            Assert.Equal(n == 5, Active($"Card{n}UnlockedButton") && Active($"Card{n}UnlockedBall"));
            Assert.Equal(n != 5, Active($"Card{n}LockedButton") && Active($"Card{n}LockedBall"));
        }
        Assert.Equal("EQUIPPED", Get<UnityEngine.UI.Text>("Card0EquipText").text);
        Assert.True(Active("Card0Equipped"));
        Assert.Equal(60, Enumerable.Range(1, 60).Count(n => Get<UnityEngine.UI.Text>($"Card{n}EquipText").text == "EQUIP" && !Active($"Card{n}Equipped")));
    }

    [Fact]
    public void BuyBall_SpendsCoinsAndUnlocks()
    {
        // Coins are saved before launch so that they load at start. 3 × CardPriceStep + 5 leaves 5
        // after buying card 3, so card 3 must cost three price steps.
        ZPlayerPrefs.SetInt("CoinCount", 3 * GameScene.CardPriceStep + 5);
        Launch();
        Run("click LevelManager OpenBallSelectionMenu", "frames 1");
        Run("click Card3 UnlockButton");
        Assert.Equal(5, Player.coinCount);
        Assert.Equal(Player.coinCount, ZPlayerPrefs.GetInt("CoinCount"));
        Assert.Equal(1, ZPlayerPrefs.GetInt(GameScene.UnlockKey(3)));
        Assert.True(Active("Card3UnlockedButton") && Active("Card3UnlockedBall") && Active("Card3UnlockedPS"));
        Assert.False(Active("Card3LockedButton") || Active("Card3LockedBall"));
        // With the pause menu open, scaled time runs at 0.001. The unlock effect must still hide
        // within 1.05 real seconds, so its timer has to count real time.
        Run("click LevelManager OpenPauseMenu");
        Seconds(1.05f);
        Assert.False(Active("Card3UnlockedPS") || Active("Card3UnlockedText"));
    }

    [Fact]
    public void EquipBall_ReplacesThePlayersBall()
    {
        Launch();
        var old = Player.jibunEquippedPlayah;
        // Equipping card 2 saves its number, destroys the old ball and puts a Ball2 clone under
        // jibunChild. The EQUIPPED label also moves from card 0 to card 2.
        Run("click LevelManager OpenBallSelectionMenu", "frames 1", "click Card2 EquippButton");
        Assert.Equal(2, PlayerPrefs.GetInt("PlayahEQNombor"));
        Assert.Equal("Ball2(Clone)", Player.jibunEquippedPlayah.name);
        Assert.Same(Obj("jibunChild").transform, Player.jibunEquippedPlayah.transform.parent);
        Assert.DoesNotContain(old, Engine.Objects);
        Assert.Equal("EQUIPPED", Get<UnityEngine.UI.Text>("Card2EquipText").text);
        Assert.Equal("EQUIP", Get<UnityEngine.UI.Text>("Card0EquipText").text);
    }

    [Fact]
    public void Music_PlaysTheNextClipWhenOneEnds()
    {
        Launch();
        var music = Get<AudioSource>("BGM");
        // The track is checked 0.1 s on either side of MusicClipSeconds, so the switch to Track2
        // must fall between the two checks.
        Seconds(GameScene.MusicClipSeconds - 0.1f);
        Assert.Equal("Track1", music.clip.name);
        Seconds(0.2f);
        Assert.Equal("Track2", music.clip.name);
    }

    [Fact]
    public void SignIn_ReportsSavedScoreAndShowsTheBoard()
    {
        // Launch signs in and records FirstTimeLogin. Reporting a saved best of 7 must then reach
        // both ranking buttons.
        string said = Launch();
        Assert.Contains("sign-in accepted", said);
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeLogin"));
        ZPlayerPrefs.SetInt("HighScore", 7);
        Get<GooglePlayScript>("GPSignIn").ReportingScore();
        Assert.Contains("best 7", Run("click mainMenuRankingButton"));
        Assert.Contains("best 7", Run("click LevelManager OpenPauseMenu", "click pauseMenuRankingButton"));
    }

    [Fact]
    public void Share_StartsASendIntent()
    {
        Launch();
        string said = Run("click LevelManager ShareText");
        Assert.Contains("startActivity: setAction android.intent.action.SEND, setType text/plain, putExtra android.intent.extra.SUBJECT = ball Hoop, putExtra android.intent.extra.TEXT = Yo!", said);
    }

    [Fact]
    public void SocialLinks_OpenTheAppOrThePage()
    {
        // Only the Facebook package is listed, so Facebook must open through its app link while
        // Instagram opens its web page.
        System.Environment.SetEnvironmentVariable("ANDROID_PACKAGES", "com.example.other, com.facebook.katana");
        Launch();
        Assert.Contains("open fb://page/", Run("click LevelManager FBConnect"));
        Assert.Contains("open https://www.instagram.com/examplestudio/", Run("click LevelManager InstaConnet"));
        Assert.Contains("open market://details?id=", Run("click LevelManager RateUs"));
    }

    [Fact]
    public void Daily_WelcomesBackAndCloses()
    {
        // Launch must print the welcome-back message, and the close button must hide the daily
        // canvas.
        Assert.Contains("Welcome back", Launch());
        Run("click DailyCloseButton");
        Assert.False(Active("DailyCanvasGO"));
    }
}
