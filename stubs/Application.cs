// A plain stand-in for the Unity engine: resources, scene loading, player preferences and the
// log. Scenes are loaded by the host, which reads the request at the frame's end.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        DontRequireReceiver
    }

    public static class Resources
    {
        // Finds Resources/NAME.png, .wav or .ttf beside the program; null when there is none.
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            Object found = File.Exists(file + ".png") ? new Texture2D()
                : File.Exists(file + ".wav") ? new AudioClip()
                : File.Exists(file + ".ttf") ? new Font()
                : null;
            if (found != null)
            {
                found.name = path;
            }

            return found;
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;
        // Host's side: the scene asked for this frame, by build index or name.
        public static object requested;

        public static void LoadLevel(int index)
        {
            requested = index;
        }

        public static void LoadLevel(string name)
        {
            requested = name;
        }

        public static void LoadLevelAsync(int index)
        {
            requested = index;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();
        // Host's side: the preferences as they were last saved.
        public static SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            saved = new SortedDictionary<string, int>(values);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
