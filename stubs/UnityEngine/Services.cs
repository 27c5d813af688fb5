// Stand-in for the rest of the Unity engine API that the scripts call: scenes, screen, sound,
// animation, physics colliders, time, input, saved preferences and the Android bridge. Each does its
// work in memory, and what a player would see, or what leaves the game, is written as an effect line.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The scene last loaded; there are no scene files here, so loading records its name.</summary>
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Engine.Effect("Application", "LoadLevel " + name);
        }

        public static void LoadLevelAsync(string name)
        {
            loadedLevelName = name;
            Engine.Effect("Application", "LoadLevelAsync " + name);
        }

        public static void OpenURL(string url)
        {
            Engine.Effect("Application", "OpenURL " + url);
        }
    }

    public static class Screen
    {
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Engine.Effect("Screen", "SetResolution " + width + "x" + height + " fullscreen " + fullscreen);
        }
    }

    public class Camera : Component
    {
        float value;

        public float aspect
        {
            get { return value; }
            set { this.value = value; Engine.Effect(name, "aspect " + value); }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Effect(name, "Play " + (clip ? clip.name : ""));
        }
    }

    public class Animator : Component
    {
        public void CrossFade(string stateName, float normalizedTransitionDuration)
        {
            Engine.Effect(name, "CrossFade " + stateName + " " + normalizedTransitionDuration);
        }
    }

    public class Collider : Component
    {
    }

    public class Collider2D : Component
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        /// <summary>0 holds waits and invokes.</summary>
        public static float timeScale = 1;
        /// <summary>The scaled length of the current frame.</summary>
        public static float deltaTime;
    }

    public enum KeyCode
    {
        Escape = 27,
        E = 101,
        G = 103
    }

    public static class Input
    {
        /// <summary>True only during the frame after the key was pressed.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.down.Contains(key);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return Engine.down.Contains(buttonName);
        }
    }

    /// <summary>Saved values, kept in memory; a missing key gives 0 or "".</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out var v) && v is int i ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out var v) && v is float f ? f : 0;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out var v) && v is string s ? s : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    /// <summary>There is no Android device or ad service here: each call is reported and gives a new
    /// AndroidJavaObject where one is asked for, else the type's default.</summary>
    public class AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Report<object>("Call " + methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Report<T>("Call " + methodName, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Report<object>("CallStatic " + methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Report<T>("CallStatic " + methodName, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Report<T>("GetStatic " + fieldName, null);
        }

        T Report<T>(string call, object[] args)
        {
            Engine.Effect(GetType().Name + "(" + className + ")", call + (args == null ? "" : "(" + string.Join(", ", args) + ")"));
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(call.Split(' ')[1]) : default(T);
        }

        public override string ToString()
        {
            return className;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The scripts import this namespace and load scenes through Application, so it stays empty.</summary>
    public static class SceneManager
    {
    }
}
