// The example host: does the engine's part that Unity would (loading the scene, the frame loop,
// contacts, button clicks) and turns typed commands into what a player and the engine do.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    /// <summary>
    /// Seconds per frame passed to Engine.Frame, so sixty frames make one second.
    /// </summary>
    public const float FrameStep = 1f / 60f;

    /// <summary>
    /// The plain show command lists these names, in this order, for objects that are active in the
    /// hierarchy.
    /// </summary>
    static readonly string[] Shown = { "MainMenuCanvas", "PauseMenuGO", "GameOverMenu", "wouldYouLiketoBuildaSnowman", "BallSelectionMenuGO",
        "NotEnoughCoinsYoGO", "InfoMenu", "DailyCanvasGO", "pauseButton", "NoAdsButton1", "NoAdsButton2", "deathSplosion", "NewHighScoreGO",
        "LevelUpPSBurstSpread", "shrinkModeJibunGO", "returnShrinkModeJibunGO", "angelModeJibunGO", "summonAngelModeGO", "finishAngelModeGO",
        "BGPS1GO", "BGPSStars", "BGFirstPlayah", "BGSecondPlayah", "SidePipe1", "SidePipe2", "DirtyLens1", "DirtyLens2", "MiddleCube", "MiddleCubePS", "jibunChild" };

    /// <summary>Registers the scene, loads it and runs its first frame, as the engine does at launch.</summary>
    public void Start()
    {
        Engine.RegisterScene(GameScene.Name, GameScene.Build);
        Engine.OpenScene(GameScene.Name);
        Frames(1);
    }

    /// <summary>
    /// Among objects with the same name the active ones come first, because OrderBy sorts false
    /// before true and keeps creation order among ties. Gives null when no object has the name.
    /// </summary>
    public static GameObject Find(string name) =>
        Engine.Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();

    public void Run(string line)
    {
        Console.WriteLine("> " + line);
        // Runs of spaces collapse, so "frames   5" gives two words, and a blank line does nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            Do(words);
        }
        catch (Exception e)
        {
            // Errors are printed rather than thrown, so input continues. A method called by
            // reflection wraps its exception, so the inner exception's message is shown.
            Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
        }
    }

    void Do(string[] words)
    {
        // Null for a one-word command, in which case frames, axis, touch and key fail to parse and
        // print an error.
        string arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "frames":
                Frames(int.Parse(arg));
                return;
            case "axis":
                // Invariant culture keeps the dot as the decimal point, and the value stays until
                // the next axis command.
                Input.axes["Horizontal"] = float.Parse(arg, CultureInfo.InvariantCulture);
                return;
            case "touch":
                // Replaces all touches with one: "end" gives an Ended touch, and a number gives a
                // Moved touch with that sideways delta.
                Input.touches = new[] { arg == "end"
                    ? new Touch { phase = TouchPhase.Ended }
                    : new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(float.Parse(arg, CultureInfo.InvariantCulture), 0f) } };
                return;
            case "key":
                Input.keys.Add(Enum.Parse<KeyCode>(arg));
                return;
            case "show":
                if (arg == null) Show(); else Show(arg);
                return;
            case "click":
            case "enter":
            case "hit":
                break;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
        var target = Live(arg);
        switch (words[0])
        {
            // Calls the first component that has a public method of that name, with no arguments,
            // and prints any result that is not null.
            case "click" when words.Length > 2:
                var script = target.GetComponents<Component>().FirstOrDefault(c => c.GetType().GetMethod(words[2]) != null)
                    ?? throw new ArgumentException($"{arg} has no method {words[2]}");
                var result = script.GetType().GetMethod(words[2]).Invoke(script, null);
                if (result != null) Console.WriteLine(result);
                break;
            case "click":
                (target.GetComponent<Button>() ?? throw new ArgumentException(arg + " is no button")).onClick.Invoke();
                break;
            case "enter":
                // The second object defaults to Player, and each side is told of the other's
                // collider, the target first.
                var by = Live(words.Length > 2 ? words[2] : "Player");
                Engine.Send(target, "OnTriggerEnter", ColliderOf(by));
                Engine.Send(by, "OnTriggerEnter", ColliderOf(target));
                break;
            case "hit":
                // The player is found with Object, not Live, so it need not be active for a hit.
                var player = Object("Player");
                Engine.Send(player, "OnCollisionEnter", new Collision(target));
                Engine.Send(target, "OnCollisionEnter", new Collision(player));
                break;
        }
        // Closes the frame after a click, contact or hit; the other commands return before
        // reaching this.
        Engine.EndOfFrame();
    }

    /// <summary>Runs frames; a key is down for one frame, a touch moves for one frame.</summary>
    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(FrameStep);
            Input.keys.Clear();
            // A Moved touch becomes Stationary with zero delta and any other phase is dropped. For
            // example, "touch 3" then "frames 2" gives Moved with delta 3, then Stationary. "touch
            // end" gives one Ended frame, then no touches.
            Input.touches = Input.touches.Where(t => t.phase == TouchPhase.Moved).Select(t => new Touch { phase = TouchPhase.Stationary }).ToArray();
        }
    }

    /// <summary>
    /// Both a null name and an unknown name throw, so callers always get an object.
    /// </summary>
    static GameObject Object(string name) => (name == null ? null : Find(name)) ?? throw new ArgumentException("no object " + name);

    /// <summary>An object a contact or a click can reach: one that is active in the hierarchy.</summary>
    static GameObject Live(string name) => Object(name) is var go && go.activeInHierarchy ? go : throw new ArgumentException(name + " is not active");

    /// <summary>
    /// Adds a collider when the object has none, and the collider stays on the object afterwards.
    /// </summary>
    static Collider ColliderOf(GameObject go) => go.GetComponent<Collider>() ?? go.AddComponent<Collider>();

    static void Show()
    {
        var p = Object("Player").GetComponent<PlayerController>();
        var music = Object("BGM").GetComponent<AudioSource>();
        Console.WriteLine($"score {p.scoreText.text}, level {p.levelText.text}, coins {p.coinCount} shown as {p.coinCountText.text}, " +
            $"motivation '{p.scoreMotivationText.text}', high score {p.highScore}");
        Console.WriteLine($"speed {p.forwardSpeed} x{p.SpeedModifier}, sideways {p.horzSpeed}, player {p.jibunXform.position}, camera {Object("MainCamera").transform.position}, time scale {Time.timeScale}, " +
            $"music {music.clip?.name} at volume {music.volume}, look {p.theSleekRender.settings?.name}, ball {p.jibunEquippedPlayah?.name}");
        Console.WriteLine("active: " + string.Join(", ", Shown.Where(n => Find(n)?.activeInHierarchy == true)));
    }

    /// <summary>Every active object of that name (the pools' rings share one), else the first.</summary>
    static void Show(string name)
    {
        // Object(name) is evaluated before the query runs, so an unknown name throws. When no
        // object of that name is active, the one Find returns is printed.
        var all = Engine.Objects.Where(o => o.name == name && o.activeInHierarchy).DefaultIfEmpty(Object(name));
        foreach (var go in all)
        {
            // Text comes from a UI Text first, else from a TextMesh. Each part of the line is left
            // out when the object lacks that component.
            var text = go.GetComponent<Text>()?.text ?? go.GetComponent<TextMesh>()?.text;
            var animator = go.GetComponent<Animator>();
            var collider = go.GetComponent<Collider>();
            Console.WriteLine($"{go.name}: active {go.activeInHierarchy}, tag {go.tag}, position {go.transform.position}, " +
                $"scale {go.transform.localScale}" + (text == null ? "" : $", text '{text}'") +
                (animator == null ? "" : $", animator {(animator.enabled ? "on" : "off")} {animator.runtimeAnimatorController?.name}") +
                (collider == null ? "" : $", trigger {collider.isTrigger}"));
        }
    }
}
