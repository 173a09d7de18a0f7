// Stand-in for Unity's engine state (UnityEngine): time, input, screen, prefs, application and
// render settings, held in memory for the host to set and read, and the Inspector attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    /// <summary>
    /// Keys and mouse buttons the host sets for one frame; Host.Frame clears them.
    /// </summary>
    public static class Input
    {
        public static readonly HashSet<string> KeysDown = new HashSet<string>();
        public static bool MouseButtonDown;
        public static bool MouseButtonUp;
        public static Vector3 mousePosition;

        public static bool GetKeyDown(string name)
        {
            return KeysDown.Contains(name);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && MouseButtonDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && MouseButtonUp;
        }

        internal static void Clear()
        {
            KeysDown.Clear();
            MouseButtonDown = MouseButtonUp = false;
        }
    }

    public enum ScreenOrientation
    {
        Portrait,
        LandscapeLeft,
        LandscapeRight
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
        public static Resolution currentResolution;

        /// <summary>
        /// The size set becomes the current resolution; the fullscreen flag is not kept.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            currentResolution = new Resolution { width = width, height = height };
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> Values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }
    }

    public static class Application
    {
        /// <summary>
        /// The addresses OpenURL was given; nothing is opened.
        /// </summary>
        public static readonly List<string> OpenedUrls = new List<string>();

        public static bool isPlaying = true;

        public static void OpenURL(string url)
        {
            OpenedUrls.Add(url);
        }
    }

    public static class RenderSettings
    {
        public static Color ambientSkyColor;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
