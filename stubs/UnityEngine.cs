// Stand-in for the Unity engine (a host program, not rebuilt): only what this project calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        public void Invoke(string methodName, float time)
        {
            // Fires on a thread-pool task after wall-clock time, unlike Unity, which makes the
            // call on the main thread during its frame loop.
            Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(_ => SendMessage(methodName));
        }
    }

    public class GameObject
    {
        public bool activeSelf = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key);
        }
    }

    public static class Application
    {
        public static string loadedLevelName;
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
