// Stand-in for the Unity engine's components and services that the scripts use (Unity is not on
// any registry): physics bodies and contacts, camera, animation, audio, text, saved preferences,
// scenes, the social API, UI and the Android bridge. None renders, plays sound or runs Android.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>No physics but this: a body that isn't kinematic moves by its velocity each frame.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class SphereCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) { gameObject = other; }
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public void Play(string stateName, int layer, float normalizedTime) { }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    /// <summary>Saved values, kept in the file that PLAYERPREFS_FILE names (playerprefs.txt in
    /// the working folder by default), one "key TAB value" a line, written at each change.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        static Dictionary<string, string> Values => values ??= File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key) => Values.TryGetValue(key, out var v) ? int.Parse(v) : 0;
        public static void SetInt(string key, int value) => SetString(key, value.ToString());
        public static string GetString(string key) => Values.TryGetValue(key, out var v) ? v : "";

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            File.WriteAllLines(FilePath, values.Select(p => p.Key + "\t" + p.Value));
        }

        internal static void Reset() => values = null;
    }

    public static class Social
    {
        public static SocialPlatforms.ISocialPlatform Active { get; set; }
        public static SocialPlatforms.ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
    }

    /// <summary>The Android device: the Intent class, the current activity, which prints the
    /// intents it starts, and the package manager, listing the packages that ANDROID_PACKAGES
    /// names (comma-separated; none by default).</summary>
    public class AndroidJavaObject
    {
        readonly string className;
        readonly List<object> arguments = new List<object>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T GetStatic<T>(string field) => (T)(field switch
        {
            "currentActivity" => new AndroidJavaObject("android.app.Activity"),
            "ACTION_SEND" => "android.intent.action.SEND",
            _ => (object)("android.intent.extra." + field.Substring("EXTRA_".Length)),
        });

        public T Get<T>(string field) => (T)arguments[0];

        public void Call(string method, params object[] args) => Call<object>(method, args);

        public T Call<T>(string method, params object[] args)
        {
            switch (method)
            {
                case "setAction":
                case "setType":
                case "putExtra":
                    arguments.Add(method + " " + string.Join(" = ", args));
                    return (T)(object)this;
                case "startActivity":
                    Console.WriteLine("[device] startActivity: " + string.Join(", ", ((AndroidJavaObject)args[0]).arguments));
                    return default;
                case "getPackageManager":
                    return (T)(object)new AndroidJavaObject("android.content.pm.PackageManager");
                case "getInstalledPackages":
                    var list = new AndroidJavaObject("java.util.List");
                    list.arguments.AddRange((Environment.GetEnvironmentVariable("ANDROID_PACKAGES") ?? "")
                        .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
                    return (T)(object)list;
                case "size":
                    return (T)(object)arguments.Count;
                default: // get(i): the package's info, whose packageName is its one value
                    var info = new AndroidJavaObject("android.content.pm.PackageInfo");
                    info.arguments.Add(arguments[(int)args[0]]);
                    return (T)(object)info;
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() => listeners.ForEach(l => l());
        }
    }
}
