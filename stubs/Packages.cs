// Stand-ins for the outside packages the game uses, none of which a registry serves. The ad
// service, the render effect and the sign-in service are not rebuilt: each is a plain stand-in.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.Monetization
{
    /// <summary>Ad service stand-in: a placement is ready once initialised; Show prints that the
    /// ad was shown.</summary>
    public static class Monetization
    {
        static bool initialized;
        public static void Initialize(string gameId, bool testMode) => initialized = true;
        public static bool IsReady(string placementId) => initialized;
        public static PlacementContent GetPlacementContent(string placementId) => new ShowAdPlacementContent { placementId = placementId };
        internal static void Reset() => initialized = false;
    }

    public class PlacementContent
    {
        public string placementId;
    }

    public class ShowAdPlacementContent : PlacementContent
    {
        public void Show() => Console.WriteLine("[ads] shown: " + placementId);
    }
}

// Only imported by the scripts: these namespaces need to exist, nothing more.
namespace UnityEngine.Advertisements { public static class Advertisement { } }
namespace UnityEngine.Purchasing { public static class UnityPurchasing { } }
namespace GoogleMobileAds.Api { public static class MobileAds { } }

namespace SleekRender
{
    /// <summary>Render effect stand-in: it renders nothing and only holds the current settings.</summary>
    public class SleekRenderPostProcess : MonoBehaviour
    {
        public SleekRenderSettings settings;
    }

    /// <summary>A named settings asset (the play look, the pause look).</summary>
    public class SleekRenderSettings : UnityEngine.Object { }
}

namespace GooglePlayGames.BasicApi
{
    public enum Gravity { BOTTOM }

    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    /// <summary>Sign-in and leaderboard stand-in: sign-in succeeds unless PLAYGAMES_DECLINE=1 says
    /// the player declines; a score reported while signed in is kept as the board's best.</summary>
    public class PlayGamesPlatform : ISocialPlatform
    {
        long best;

        public static PlayGamesPlatform Instance { get; private set; }

        public ILocalUser localUser { get; } = new LocalUser();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) => Instance ??= new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance ??= new PlayGamesPlatform();
            return Instance;
        }

        public void Authenticate(Action<bool> callback, bool silent) => localUser.Authenticate(callback);

        public void SetGravityForPopups(Gravity gravity) { }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (localUser.authenticated) best = Math.Max(best, score);
            callback(localUser.authenticated);
        }

        public void ShowLeaderboardUI(string board) => Console.WriteLine($"[play games] leaderboard {board}: best {best}");

        internal static void Reset() => Instance = null;

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = Environment.GetEnvironmentVariable("PLAYGAMES_DECLINE") != "1";
                Console.WriteLine("[play games] sign-in " + (authenticated ? "accepted" : "declined"));
                callback(authenticated);
            }
        }
    }
}
