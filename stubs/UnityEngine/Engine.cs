// Stand-in for the Unity engine's static services (Time, Input, Screen, Application, Debug, PlayerPrefs, Physics, SceneManager) and its yield instructions; nothing is rendered or simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, unscaledDeltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode { Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, B, C, E, H, I, J, M, N, O, T, U, V, Y, Space, Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => EngineHost.keys.Contains(key);
        /// <summary>
        /// Answers the same as GetKeyDown: any key pressed for this frame. In Unity, GetKeyUp is
        /// true only on the frame the key is released.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) => EngineHost.keys.Contains(key);
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed sizes. Unity reports the real screen or window size.
        /// </summary>
        public static int width = 1920, height = 1080;
    }

    public static class Application
    {
        public static bool isPlaying = true;
        public static void Quit() => EngineHost.QuitRequested = true;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            EngineHost.Log.Add(message?.ToString());
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetString(string key, string value) => values[key] = value;
    }

    public static class Physics
    {
        /// <summary>
        /// Tests only the distance from each enabled collider's transform position, ignoring the
        /// collider's shape, size and layer. Unity tests whether the collider's volume touches the
        /// sphere.
        /// </summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius) => EngineHost.LiveComponents<Collider>()
            .Where(c => c.enabled && Vector3.Distance(c.transform.position, position) <= radius).ToArray();
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame { }

    /// <summary>Downloads with .NET's own client; a coroutine that yields it resumes once it is done.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<byte[]> download;
        public WWW(string url) { download = client.GetByteArrayAsync(url); }
        public bool isDone => download.IsCompleted;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => min >= max ? min : random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f);
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>As in the engine, the load takes place at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => EngineHost.pendingScene = sceneName;
    }
}
