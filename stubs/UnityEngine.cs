// Stand-in for the Unity engine (not rebuilt): only the members that the game's code calls,
// enough to let it run as a plain .NET program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        static readonly List<GameObject> mLiveObjects = new List<GameObject>();
        readonly List<MonoBehaviour> mComponents = new List<MonoBehaviour>();
        public string name;

        public GameObject(string name)
        {
            this.name = name;
            mLiveObjects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return mLiveObjects.Find(go => go.name == name);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
        }

        // As the engine does: the component is added, then its Awake runs.
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            mComponents.Add(component);
            Invoke(component, "Awake", null);
            return component;
        }

        // As the engine does: calls the method by name, private ones too, on each component of this object.
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour component in mComponents.ToArray())
                Invoke(component, methodName, value);
        }

        static void Invoke(MonoBehaviour component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (null == method)
                return;
            method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> mValues = new Dictionary<string, string>();

        public static bool HasKey(string key)
        {
            return mValues.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            return mValues.TryGetValue(key, out string value) ? value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            mValues[key] = value;
        }
    }

    public class WWW
    {
        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }

    public static class Random
    {
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    // Recorded and printed: there is no device to quit or browser to open.
    public static class Application
    {
        public static int mQuitCount = 0;
        public static readonly List<string> mOpenedURLs = new List<string>();

        public static void Quit()
        {
            mQuitCount++;
            Console.WriteLine("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            mOpenedURLs.Add(url);
            Console.WriteLine("Application.OpenURL " + url);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class TextAsset
    {
        public string text;
    }

    // Reads the shipped settings from Resources/ beside the build output; null when there is none, as the engine gives.
    public static class Resources
    {
        public static T Load<T>(string path) where T : TextAsset, new()
        {
            string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*");
            return files.Length == 0 ? null : new T { text = File.ReadAllText(files[0]) };
        }
    }
}
