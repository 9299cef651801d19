// A plain stand-in for the Unity engine, not Unity itself: only the members that src/ and
// example/ call. Each effect a player would notice prints one line to stdout.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();

        public AudioSource audio => gameObject.GetComponent<AudioSource>();
    }

    public class MonoBehaviour : Component
    {
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public class GameObject
    {
        // The scene: every object made, active or not. The host clears it to build a new one.
        public static readonly List<GameObject> all = new List<GameObject>();

        public string name;

        private readonly List<Component> components = new List<Component>();

        private bool isActive = true;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public bool active
        {
            get => isActive;
            set
            {
                if (isActive != value) Console.WriteLine(name + (value ? " shown" : " hidden"));
                isActive = value;
            }
        }

        public static GameObject Find(string name) => all.FirstOrDefault(o => o.active && o.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // Only public methods without parameters are found here, while Unity's SendMessage
            // also calls private ones.
            var receivers = components.Select(c => (c, m: c.GetType().GetMethod(methodName, Type.EmptyTypes)))
                .Where(r => r.m != null).ToList();
            foreach (var (component, method) in receivers) method.Invoke(component, null);
            if (receivers.Count == 0 && options == SendMessageOptions.RequireReceiver)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public enum TouchPhase
    {
        Began,
        Ended
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Touch
    {
        public TouchPhase phase;

        public Vector2 position;
    }

    public static class Input
    {
        // Set by the host each frame.
        public static KeyCode? keyDown;

        public static Touch[] touches = new Touch[0];

        public static bool GetKeyDown(KeyCode key) => keyDown == key;

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];
    }

    public class Texture2D
    {
        public string name;
    }

    public class GUITexture : Component
    {
        private Texture2D picture;

        public Rect pixelInset;

        public Texture2D texture
        {
            get => picture;
            set
            {
                if (picture != value) Console.WriteLine(gameObject.name + " picture " + value?.name);
                picture = value;
            }
        }

        public bool HitTest(Vector2 p) => p.x >= pixelInset.x && p.x < pixelInset.x + pixelInset.width
            && p.y >= pixelInset.y && p.y < pixelInset.y + pixelInset.height;
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play() => Set(true, "plays");

        public void Stop() => Set(false, "stops");

        public void Pause() => Set(false, "pauses");

        private void Set(bool playing, string what)
        {
            isPlaying = playing;
            Console.WriteLine(gameObject.name + " sound " + what);
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
            Console.WriteLine("saved " + key + "=" + value);
        }

        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        public static string loadedLevelName;

        public static RuntimePlatform platform;

        /// <summary>
        /// Unity replaces the scene with the named level, but this stub only records the name and
        /// prints, so the current objects stay and keep getting frames.
        /// </summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Console.WriteLine("loading level " + name);
        }

        /// <summary>
        /// Unity ends the player here, but this stub only prints, and the host keeps reading
        /// commands.
        /// </summary>
        public static void Quit() => Console.WriteLine("quit");
    }
}
