// The game's scene, built in code on the engine stand-in as the editor's scene would hold it:
// every object and script the game needs, their fields wired, blank placeholders for the art.
using System.Collections.Generic;
using System.Linq;
using SleekRender;
using UnityEngine;
using UnityEngine.UI;

public static class GameScene
{
    /// <summary>
    /// Host registers Build under this name and opens the scene by it.
    /// </summary>
    public const string Name = "Game";

    // Values a scene would hold; these are the host's own.
    public const int StartingPoolSize = 10;
    /// <summary>
    /// Seconds given to the FirstRingDisableJibun timer on each of the ten ring prefabs.
    /// </summary>
    public const float RingHideSeconds = 3f;
    /// <summary>
    /// Card n costs n times this, so card 0 is free and card 60 costs 600.
    /// </summary>
    public const int CardPriceStep = 10;
    public const float MusicClipSeconds = 120f;

    /// <summary>
    /// UnlockKey indexes this by n % 4, so the cards cycle through these four in order.
    /// </summary>
    static readonly string[] CardColours = { "Green", "Purple", "Yellow", "White" };

    /// <summary>
    /// Maps each name to the value that Make and Part filed under it. After everything is made,
    /// each public field of a new MonoBehaviour that is still null gets the entry of the same name,
    /// if the entry's type fits. Fields set directly in Build keep their value, and value-type
    /// fields are never touched.
    /// </summary>
    static Dictionary<string, object> parts;

    /// <summary>The unlock key that CheckBall n reads for card n (ball 0 is free and has none).</summary>
    public static string UnlockKey(int n) =>
        n == 0 ? "" : n == 60 ? "UnlockedBlueberry1" : "UnlockedBasic" + (n / 4 + 1) + CardColours[n % 4];

    /// <summary>
    /// Creates a named object and sets its tag and active state. It parents the object when a
    /// parent is given, files it under its name and returns it for adding components.
    /// </summary>
    static GameObject Make(string name, bool active = true, string tag = "Untagged", GameObject parent = null)
    {
        var go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        go.transform.parent = parent?.transform;
        // A same-name entry is overwritten: BGM first holds the GameObject, then the AudioSource
        // filed over it, so a field named BGM gets the AudioSource.
        parts[name] = go;
        return go;
    }

    /// <summary>
    /// Files any value under a name and returns it, so a call can wrap the expression that makes
    /// it; nesting two calls files one value under two names.
    /// </summary>
    static T Part<T>(string name, T value)
    {
        parts[name] = value;
        return value;
    }

    public static void Build()
    {
        // A fresh map each call, so entries from an earlier Build cannot be wired into this
        // scene's scripts.
        parts = new Dictionary<string, object>();
        // The final wiring skips this many objects, so only scripts made by this Build get filled;
        // this holds while Engine.Objects lists objects in creation order.
        int first = Engine.Objects.Count();

        // Sign-in first: LevelManager's Awake finds it by its tag.
        Make("GPSignIn", tag: "GPSignIn").AddComponent<GooglePlayScript>();

        // Index 0 is the gameplay look set on the post-process below. The pause look is reachable
        // only through the array filed as theSleekRenderSettings.
        var looks = Part("theSleekRenderSettings", new[] { new SleekRenderSettings { name = "GameplaySetting" }, new SleekRenderSettings { name = "PauseMenuSetting" } });
        var camera = Make("MainCamera", tag: "MainCamera");
        camera.AddComponent<Camera>();
        // Part returns the component, so settings is set on the same SleekRenderPostProcess that
        // was filed.
        Part("theSleekRender", camera.AddComponent<SleekRenderPostProcess>()).settings = looks[0];
        camera.AddComponent<Collider>().isTrigger = true;
        var cameraScript = camera.AddComponent<CameraController>();
        Part("camFollower", Make("CamFollower").transform);
        Make("DirtyLens1", false);
        Make("DirtyLens2", false);
        Part("CamRotator", Make("CamRotator").AddComponent<Animator>()).enabled = false;

        // HUD, menus and effects, each named as the field that holds it.
        foreach (var name in new[] { "scoreText", "levelText", "coinCountText" })
            Part(name, Make(name).AddComponent<Text>()).text = "0";
        // The animator goes on the coin text's own object, which is found again through parts.
        Part("coinIncrementAnim", ((Text)parts["coinCountText"]).gameObject.AddComponent<Animator>()).enabled = false;
        var motivation = Make("scoreMotivationGO", false);
        Part("scoreMotivationText", motivation.AddComponent<Text>());
        Part("scoreMotivationAnim", motivation.AddComponent<Animator>()).enabled = false;
        var badge = Make("NewHighScoreGO", false);
        badge.AddComponent<DisableHighScore>().parentGO = badge;
        Make("pauseButton");
        var mainMenu = Make("MainMenuCanvas");
        var pauseMenu = Make("PauseMenuGO", false);
        var gameOver = Make("GameOverMenu", false);
        // Each ranking button is a child of its menu, so it is active in the hierarchy only while
        // that menu is.
        foreach (var (name, menu) in new[] { ("mainMenuRankingButton", mainMenu), ("pauseMenuRankingButton", pauseMenu), ("restartMenuRankingButton", gameOver) })
            Part(name, Make(name, parent: menu).AddComponent<Button>());
        // The first button sits under the main menu and the second at the root; both go into the
        // player's NoAdsArray.
        var noAds = new[] { Make("NoAdsButton1", parent: mainMenu), Make("NoAdsButton2") };
        Make("wouldYouLiketoBuildaSnowman", false);
        Make("InfoMenu", false);
        foreach (var name in new[] { "deathSplosion", "LevelUpPSBurstSpread", "shrinkModeJibunGO", "returnShrinkModeJibunGO", "angelModeJibunGO",
                                     "summonAngelModeGO", "finishAngelModeGO", "BGPS1GO", "BGPSStars", "BGSecondPlayah", "MiddleCubePS" })
            Make(name, false);
        Part("BGFirstPlayahAnim", Make("BGFirstPlayah", false).AddComponent<Animator>());
        var sidePipes = new[] { Make("SidePipe1", false), Make("SidePipe2", false) };
        var background = Make("BackgroundPS");

        var daily = Make("DailyCanvasGO");
        var dailyScript = daily.AddComponent<Daily>();
        dailyScript.jibunCanvas = daily;
        Part("DailyRewardCoin", Part("DailyCoinValue", daily.AddComponent<Text>()));
        // Clicking this button, as Host's click command does, calls CloseJibunCanvas on the Daily
        // script.
        Make("DailyCloseButton", parent: daily).AddComponent<Button>().onClick.AddListener(dailyScript.CloseJibunCanvas);

        var music = Make("BGM");
        Part("BGM", music.AddComponent<AudioSource>());
        // Eight clips, Track1 to Track8, each MusicClipSeconds long, filed so the name wiring can
        // hand them to a field called audioClipDesu.
        Part("audioClipDesu", Enumerable.Range(1, 8).Select(i => new AudioClip { name = "Track" + i, length = MusicClipSeconds }).ToArray());
        music.AddComponent<BGMusicManager>().audioDurationDesu = new float[8];

        // The player: body, collider and script, with the ball holder as its child.
        var player = Make("Player", tag: "Player");
        var body = player.AddComponent<Rigidbody>();
        body.isKinematic = true;
        var sphere = player.AddComponent<SphereCollider>();
        var playah = Part("thePlayah", player.AddComponent<PlayerController>());
        // The height reads myYVal from the freshly added script, so it is that field's starting
        // value plus 1.408; with myYVal 0 the player starts at y 1.408.
        player.transform.localPosition = new Vector3(0f, playah.myYVal + 1.408f, 0f);
        var ballHolder = Make("jibunChild", parent: player);
        playah.jibunGO = player;
        playah.jibunRB = body;
        playah.jibunXform = player.transform;
        playah.jibunSphereCollider = sphere;
        playah.jibunChild = ballHolder;
        playah.parentObjectXform = ballHolder.transform;
        playah.jibunAnim = ballHolder.AddComponent<Animator>();
        playah.jibunAnim.enabled = false;
        playah.NoAdsArray = noAds;
        playah.SidePipes = sidePipes;
        playah.backgroundPSXformOuter = background.transform;
        // BGSecondPlayah was filed by the effects loop above, which must run first or this lookup
        // throws.
        playah.BGSecondPlayahXform = ((GameObject)parts["BGSecondPlayah"]).transform;
        playah.turnLeft = new RuntimeAnimatorController { name = "TurnLeft" };
        playah.turnRight = new RuntimeAnimatorController { name = "TurnRight" };
        // There are 61 assets, Ball0 to Ball60, so index n matches card n in the shop.
        playah.prefabPlayahSelection = Enumerable.Range(0, 61).Select(n => Engine.Asset("Ball" + n, "Untagged")).ToArray();
        playah.SpeedModifier = 1f;
        playah.shrinkedScale = new Vector3(0.5f, 0.5f, 0.5f);
        playah.originalScale = new Vector3(1f, 1f, 1f);
        playah.forwardVect = new Vector3(0f, 0f, 1f);
        playah.forwardSpeed = 45f;
        playah.horzSpeed = 0.5f;
        playah.backgroundParallaxSpeed2 = 0.5f;
        cameraScript.jibunXform = camera.transform;
        cameraScript.playahXform = player.transform;

        Part("theLM", Make("LevelManager").AddComponent<LevelManager>());

        // The course: ring pools, the level-up ring, side cubes and the things a ring holds.
        var generator = Part("thePlatGen", Make("PlatformGenerator").AddComponent<PlatformGenerator>());
        // These are the public PlatformGenerator fields whose names end in Pooler, in reflection
        // order. The loop pairs ring prefab k+1 with the k-th field and needs at least ten.
        var pools = typeof(PlatformGenerator).GetFields().Where(f => f.Name.EndsWith("Pooler")).ToArray();
        for (int k = 0; k < 10; k++)
        {
            var prefab = Engine.Asset("Ring" + (k + 1), "FirstRing");
            prefab.AddComponent<Collider>().isTrigger = true;
            var hider = prefab.AddComponent<FirstRingDisableJibun>();
            hider.jibunParentGO = prefab;
            hider.timer = RingHideSeconds;
            // The pool types share pooledObject and pooledAmount but no type that declares them,
            // so the component is handled as dynamic. Filing it under the field's name lets the
            // wiring fill that generator field.
            dynamic pool = Part(pools[k].Name, Make(pools[k].Name).AddComponent(pools[k].FieldType));
            pool.pooledObject = prefab;
            pool.pooledAmount = StartingPoolSize;
        }
        var levelUpRing = Make("LevelUpRingGO", false, "LevelUp");
        levelUpRing.AddComponent<Collider>().isTrigger = true;
        Part("textieMesh", levelUpRing.AddComponent<TextMesh>());
        // The LevelUpRing script is filed under two names, and its jibunGO is its own object.
        Part("theLevelUpRingScript", Part("theLURingScript", levelUpRing.AddComponent<LevelUpRing>())).jibunGO = levelUpRing;
        Part("LevelUpRingXform", levelUpRing.transform);
        Part("SideCube1Xform", Make("SideCube1").transform);
        Part("SideCube2Xform", Make("SideCube2").transform);
        var cube = Make("MiddleCube", tag: "MiddleCubeCoin");
        cube.AddComponent<MiddleCubeScript>().jibunMiddleCubeGO = cube;
        foreach (var tag in new[] { "RingMesh", "FirstRingCenter", "TimeText", "LevelUpText", "ShrinkBallPU", "AngelPU", "SpeedUpPU", "SpeedDownPU" })
            Make(tag, tag: tag).AddComponent<Collider>();

        // The ball shop: 61 cards, ball 0 and Ball1..Ball60.
        var shop = Make("BallSelectionMenuGO", false);
        var notEnough = Make("NotEnoughCoinsYoGO", false, parent: shop);
        var manager = shop.AddComponent<BallSelectionManager>();
        manager.jibunGO = shop;
        manager.EquippedButtonText = new Text[61];
        manager.EquippedCornah = new GameObject[61];
        for (int n = 0; n < 61; n++)
        {
            var card = Make("Card" + n, parent: shop);
            // Each card has four children in a fixed order: 0 unlocked button, 1 locked button, 2
            // unlocked ball, 3 locked ball. For card 5 the first is Card5UnlockedButton.
            var ball = new[] { "UnlockedButton", "LockedButton", "UnlockedBall", "LockedBall" }.Select(s => Make("Card" + n + s, parent: card)).ToArray();
            // GetField gives null when the manager has no public field named Ball plus n, and the
            // ?. then skips the assignment.
            typeof(BallSelectionManager).GetField("Ball" + n)?.SetValue(manager, ball);
            var selector = card.AddComponent<IndividualBallSelector>();
            selector.theBallSelectionManager = manager;
            selector.jibunBallEQNombor = n;
            selector.jibunCoinValue = n * CardPriceStep;
            // For card 7, 7 / 4 + 1 is 2 and 7 % 4 is 3, which gives UnlockedBasic2White. Card 60
            // gives UnlockedBlueberry1, and card 0 gives an empty key.
            selector.jibunStringNameForUnlocking = UnlockKey(n);
            selector.jibunUnlockedButton = ball[0];
            selector.jibunLockedButton = ball[1];
            selector.jibunUnlockedPlayah = ball[2];
            selector.jibunLockedPlayah = ball[3];
            ball[1].SetActive(false);
            ball[3].SetActive(false);
            selector.UnlockedPS = Make("Card" + n + "UnlockedPS", false, parent: card);
            selector.UnlockedText = Make("Card" + n + "UnlockedText", false, parent: card);
            // The chained assignment puts the same object in the manager's slot n and on the
            // selector.
            selector.EquippedCornah = manager.EquippedCornah[n] = Make("Card" + n + "Equipped", parent: card);
            selector.EquippedText = manager.EquippedButtonText[n] = Make("Card" + n + "EquipText", parent: card).AddComponent<Text>();
            selector.NotEnoughCoinsYo = notEnough;
        }

        // Every other field is wired by its name.
        foreach (var script in Engine.Objects.Skip(first).SelectMany(o => o.GetComponents<MonoBehaviour>()))
            foreach (var field in script.GetType().GetFields())
                if (field.GetValue(script) == null && parts.TryGetValue(field.Name, out var value) && field.FieldType.IsInstanceOfType(value))
                    field.SetValue(script, value);
    }
}
