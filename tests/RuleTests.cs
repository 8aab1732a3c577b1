/*
 * Checks the game's rules one case at a time, such as ring kinds and spread by level, speed and
 * background effects on level-up, coin text suffixes, score words, steering bounds, ball purchase,
 * sign-in fallback, the daily welcome, ad removal, high-score saving and music wrapping. Each test
 * first calls Launch, then sets fields on the player or level manager directly. It then drives the
 * game through Run command strings or waits with Seconds, and asserts on active objects, on-screen
 * text, saved prefs or captured output.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Theory]
    [InlineData(0, 1.5f, new[] { 1 })]
    [InlineData(3, 1.7f, new[] { 1, 2 })]
    [InlineData(4, 1.9f, new[] { 1, 2, 3, 4 })]
    [InlineData(5, 2f, new[] { 1, 2, 3, 4, 7 })]
    [InlineData(6, 2.3f, new[] { 1, 2, 3, 4, 6, 7 })]
    [InlineData(7, 2.6f, new[] { 1, 2, 3, 4, 6, 7, 8 })]
    [InlineData(8, 2.8f, new[] { 1, 2, 3, 4, 6, 7, 8, 9 })]
    [InlineData(12, 3f, new[] { 1, 2, 3, 4, 6, 7, 8, 9, 10 })]
    public void Course_RingKindsAndSpreadDependOnLevel(int level, float spread, int[] kinds)
    {
        Launch();
        LM.currentLevel = level;
        // A fixed seed makes ring placement and kind choice repeat from run to run, so the exact
        // kind sets below hold.
        UnityEngine.Random.InitState(1);
        var generator = Get<PlatformGenerator>("PlatformGenerator");
        for (int i = 0; i < 6; i++) generator.SummonStarterRings();
        var rings = ActiveRings;
        // Six calls are expected to add 13, 16, 19, 22, 25 and 28 rings, 123 in all, each call
        // three more than the last.
        Assert.Equal(13 + 16 + 19 + 22 + 25 + 28, rings.Length);
        // The slice drops four leading and seven trailing characters, so "Ring10(Clone)" yields
        // 10, the ring kind.
        Assert.Equal(kinds, rings.Select(r => int.Parse(r.name[4..^7])).Distinct().OrderBy(k => k));
        Assert.All(rings, r => Assert.InRange(r.transform.position.x, -spread, spread));
    }

    [Theory]
    [InlineData(2, 45f)]
    [InlineData(3, 46f)]
    [InlineData(20, 62f)]
    public void LevelUp_ForwardSpeedByLevel(int level, float speed)
    {
        Launch();
        BeginRun();
        // The level is set one below the target because entering the level-up ring raises it by
        // one; for example 19 becomes 20, which expects speed 62.
        LM.currentLevel = level - 1;
        Run("enter LevelUpRingGO");
        Assert.Equal(speed, Player.forwardSpeed);
    }

    [Fact]
    public void LevelUp_BackgroundEffectsAtTheirLevels()
    {
        Launch();
        BeginRun();
        foreach (int level in new[] { 6, 10, 15 })
        {
            LM.currentLevel = level - 1;
            Run("enter LevelUpRingGO");
            // Each level's checks run only after a 2.1-second wait.
            Seconds(2.1f);
            if (level == 6) Assert.True(Active("SidePipe1") && Active("SidePipe2"));
            if (level == 10)
            {
                var place = Obj("BGSecondPlayah").transform.localPosition;
                Assert.True(Active("BGSecondPlayah"));
                Assert.InRange(Math.Abs(place.x), 1.5f, 3f);
                Assert.InRange(Math.Abs(place.y), 2f, 4f);
            }
        }
        // After passing level 15 the second background player is expected hidden again and the
        // camera rotator animating.
        Assert.False(Active("BGSecondPlayah"));
        Assert.True(Get<Animator>("CamRotator").enabled);
    }

    /// <summary>
    /// The cases sit on each side of the suffix bounds; 999999 keeps three decimals as "999.999K"
    /// rather than rounding up to "1M".
    /// </summary>
    [Theory]
    [InlineData(999, "999")]
    [InlineData(1000, "1K")]
    [InlineData(999999, "999.999K")]
    [InlineData(1000000, "1M")]
    [InlineData(1000000000, "1B")]
    public void CoinText_SuffixAtItsBounds(int coins, string text)
    {
        Launch();
        Player.coinCount = coins;
        Player.UpdateCoinText();
        Assert.Equal(text, Player.coinCountText.text);
    }

    [Theory]
    [InlineData(1, "WOW!")]
    [InlineData(2, "NICE!")]
    [InlineData(3, "GREAT!")]
    [InlineData(4, "AMAZING!")]
    [InlineData(5, "EXCELLENT!")]
    [InlineData(6, "Not bad")]
    public void Score_MotivationWordByScore(int score, string word)
    {
        Launch();
        BeginRun();
        // Score starts one below the case value so that passing a ring lands on it, for example 2
        // then 3 gives "GREAT!".
        Player.scoreInt = score - 1;
        Run("enter Ring1(Clone)");
        Assert.Equal(word, Player.scoreMotivationText.text);
    }

    [Fact]
    public void Score_NoPerfectBelowSix()
    {
        Launch();
        BeginRun();
        // With score 5 the centre entry still shows the motivation panel, but not the "PERFECT!"
        // word.
        Player.scoreInt = 5;
        Run("enter FirstRingCenter");
        Assert.True(Active("scoreMotivationGO"));
        Assert.NotEqual("PERFECT!", Player.scoreMotivationText.text);
    }

    [Theory]
    [InlineData(6f, 4f)]
    [InlineData(-6f, -4f)]
    public void Steer_KeptWithinBounds(float x, float kept)
    {
        Launch();
        // An x beyond either side is pulled back to ±4 within one frame, the same bound on both
        // sides.
        Player.jibunXform.localPosition = new Vector3(x, 0f, 0f);
        Run("frames 1");
        Assert.Equal(kept, Player.jibunXform.localPosition.x);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(-1, false)]
    public void BuyBall_ExactlyEnoughOrTooFew(int offset, bool unlocked)
    {
        Launch();
        Run("click LevelManager OpenBallSelectionMenu", "frames 1");
        // Card 4 costs four price steps, so offset 0 is exactly enough and -1 is one coin short.
        Player.coinCount = 4 * GameScene.CardPriceStep + offset;
        Run("click Card4 UnlockButton");
        // A failed purchase leaves the coins untouched at price minus one.
        Assert.Equal(unlocked ? 0 : 4 * GameScene.CardPriceStep - 1, Player.coinCount);
        Assert.Equal(unlocked ? 1 : 0, ZPlayerPrefs.GetInt(GameScene.UnlockKey(4)));
        Assert.Equal(unlocked, Active("Card4UnlockedButton"));
        Assert.Equal(!unlocked, Active("Card4LockedBall") && Active("NotEnoughCoinsYoGO"));
    }

    [Fact]
    public void SignIn_DeclinedFallsBackAndRankingAsksToSignIn()
    {
        // Set before Launch so the sign-in during startup is declined.
        Environment.SetEnvironmentVariable("PLAYGAMES_DECLINE", "1");
        string said = Launch();
        // Splitting on the message gives one more piece than matches, so this expects exactly two
        // declines.
        Assert.Equal(2, said.Split("sign-in declined").Length - 1);
        Assert.Equal(0, PlayerPrefs.GetInt("FirstTimeLogin"));
        said = Run("click mainMenuRankingButton");
        Assert.Contains("sign-in declined", said);
        Assert.DoesNotContain("leaderboard", said);
    }

    [Fact]
    public void Daily_NoWelcomeWithin24Hours()
    {
        Launch();
        Run("click DailyCloseButton");
        // Reopening the daily canvas right after closing it falls within 24 hours, so no welcome
        // text may be printed.
        Assert.DoesNotContain("Welcome back", Capture(() => Obj("DailyCanvasGO").SetActive(true)));
    }

    [Fact]
    public void RemoveAdsBought_HidesButtonsAndShowsNoAd()
    {
        Launch();
        ZPlayerPrefs.SetInt("BoughtRemoveAds", 1);
        // Restarting after the flag is saved lets the new session see the purchase.
        Run("click LevelManager RestartGame", "frames 1");
        Assert.False(Active("NoAdsButton1") || Active("NoAdsButton2"));
        Seconds(0.5f);
        // Holds the next random draw at 0.45 or below so the death follows that branch, which must
        // print no ad.
        NextRandom(v => v <= 0.45);
        Assert.DoesNotContain("[ads]", Run("hit RingMesh"));
        Assert.True(Active("GameOverMenu"));
    }

    [Fact]
    public void Die_WithoutNewBestSavesNoScore()
    {
        Launch();
        BeginRun();
        // A best of 5 against a run score of 1 is no new best, so nothing is reported and
        // HighScore stays 0.
        Player.highScore = 5;
        Run("enter Ring1(Clone)");
        Assert.DoesNotContain("Reported score", Run("hit RingMesh"));
        Assert.Equal(0, ZPlayerPrefs.GetInt("HighScore"));
    }

    [Fact]
    public void Music_WrapsFromEighthClipToFirst()
    {
        Launch();
        var manager = Get<BGMusicManager>("BGM");
        // Index 7 is the eighth clip; its duration is cut to 0.1 so the wrap to index 0 happens
        // within the 0.15-second wait.
        manager.ClipNombor = 7;
        manager.audioDurationDesu[7] = 0.1f;
        manager.SoundCheck();
        Assert.Equal("Track8", manager.BGM.clip.name);
        Seconds(0.15f);
        Assert.Equal("Track1", manager.BGM.clip.name);
        Assert.Equal(0, manager.ClipNombor);
    }
}
