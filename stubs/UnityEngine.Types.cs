// Stand-in for the Unity engine's value types and static services (Unity is not on any registry):
// vectors, rotations, time, random numbers, input set by the host, logging and the application.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var delta = target - current;
            float distance = MathF.Sqrt(delta.x * delta.x + delta.y * delta.y + delta.z * delta.z);
            return distance <= maxDistanceDelta || distance == 0f ? target : current + delta * (maxDistanceDelta / distance);
        }

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var r = q * new Quaternion(v.x, v.y, v.z, 0f) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public static class Time
    {
        internal static double now;
        public static float timeScale = 1f;
        public static float time => (float)now;
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; internal set; }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) => generator = new System.Random(seed);
        /// <summary>
        /// Built on NextDouble, which stays below 1, so value reaches 1 only through float
        /// rounding, and Range reaches maxInclusive only the same way. Unity's Random.value can
        /// return 1.
        /// </summary>
        public static float value => (float)generator.NextDouble();
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + value * (maxInclusive - minInclusive);
    }

    /// <summary>
    /// Only Escape is defined here, unlike Unity's KeyCode, which has a member for each key.
    /// </summary>
    public enum KeyCode { Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    /// <summary>Input as the host sets it: axis values, keys held and the touches of this frame.</summary>
    public static class Input
    {
        public static readonly System.Collections.Generic.Dictionary<string, float> axes = new System.Collections.Generic.Dictionary<string, float>();
        public static readonly System.Collections.Generic.HashSet<KeyCode> keys = new System.Collections.Generic.HashSet<KeyCode>();
        public static Touch[] touches = new Touch[0];

        /// <summary>
        /// An axis that was never set gives 0 here, whereas Unity throws for an axis that is not
        /// set up.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];

        internal static void Reset()
        {
            axes.Clear();
            keys.Clear();
            touches = new Touch[0];
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static int targetFrameRate;
        /// <summary>
        /// Prints the address instead of opening it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[device] open " + url);
    }
}
