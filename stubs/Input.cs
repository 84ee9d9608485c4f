// A plain stand-in for the Unity engine: input, screen and time. The host sets each frame's keys,
// touches, screen size and time.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public struct Touch
    {
        public int fingerId;
        // In pixels, with y counted from the bottom of the screen.
        public Vector2 position;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        // Host's side: the names of the keys held this frame and the frame before.
        public static HashSet<string> held = new HashSet<string>();
        public static HashSet<string> before = new HashSet<string>();

        public static bool GetKey(string name)
        {
            return held.Contains(name);
        }

        public static bool GetKeyUp(string name)
        {
            return before.Contains(name) && ! held.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            string name = key.ToString().ToLowerInvariant();
            return held.Contains(name) && ! before.Contains(name);
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    public static class Time
    {
        public static float time;
        public static float timeScale = 1;
        public static float timeSinceLevelLoad;
    }
}
