// Stand-in for the Unity engine (not rebuilt).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    // The start sets where the mouse is and whether its button went down or up in this frame.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseButtonDown;
        public static bool mouseButtonUp;

        /// <summary>
        /// Every button number reads the same flag here; Unity tracks each button separately.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => mouseButtonDown;

        public static bool GetMouseButtonUp(int button) => mouseButtonUp;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool isPlaying;

        public static void Quit() => isPlaying = false;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier = Environment.MachineName;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory and lost when the program ends, unlike Unity, which saves them between
        /// runs.
        /// </summary>
        private static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static bool HasKey(string key) => prefs.ContainsKey(key);

        public static int GetInt(string key) => prefs.TryGetValue(key, out var value) ? (int)value : 0;

        public static void SetInt(string key, int value) => prefs[key] = value;

        public static string GetString(string key) => prefs.TryGetValue(key, out var value) ? (string)value : "";

        public static void SetString(string key, string value) => prefs[key] = value;

        public static void DeleteAll() => prefs.Clear();
    }
}
