// Stand-in for the Unity engine: time, input, saved settings, the log, the platform and the
// plain components (sound, sprites, animation, collisions), with only the members the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The last frame's length in scaled game time.
        /// </summary>
        public static float deltaTime;
        /// <summary>
        /// At 0, deltaTime is 0 and coroutine waits stand still.
        /// </summary>
        public static float timeScale = 1;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// An int from min up to max, max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// Saved settings, kept in memory for the life of the process.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, float> prefs = new Dictionary<string, float>();

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static float GetFloat(string key)
        {
            float value;
            return prefs.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetFloat(string key, float value)
        {
            prefs[key] = value;
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        /// <summary>
        /// True on every frame the host holds the key.
        /// </summary>
        public static bool GetKey(KeyCode key)
        {
            return Host.held.Contains(key);
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        /// <summary>
        /// From the setting UNITY_PLATFORM (a RuntimePlatform name); the Linux player by default.
        /// </summary>
        public static RuntimePlatform platform
        {
            get
            {
                RuntimePlatform p;
                return Enum.TryParse(Environment.GetEnvironmentVariable("UNITY_PLATFORM"), out p) ? p : RuntimePlatform.LinuxPlayer;
            }
        }

        public static void Quit()
        {
            Host.quit = true;
        }
    }

    /// <summary>
    /// No sound device here: Play and Stop make no sound.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public void Play()
        {
        }

        public void Stop()
        {
        }
    }

    /// <summary>
    /// A blank placeholder for art.
    /// </summary>
    public class Sprite : Object
    {
    }

    public class Animator : Behaviour
    {
    }

    public class Collision2D
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
